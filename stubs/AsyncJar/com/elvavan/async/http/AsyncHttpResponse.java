// Stand-in for the bound com.elvavan.async jar: an HTTP response, its body read as an emitter.
package com.elvavan.async.http;

import com.elvavan.async.DataEmitter;

public interface AsyncHttpResponse extends DataEmitter {
}
