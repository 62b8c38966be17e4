// Stand-in for the bound com.elvavan.async jar: the client middleware types; here only the response head.
package com.elvavan.async.http;

public interface AsyncHttpClientMiddleware {
    interface ResponseHead {
    }
}
