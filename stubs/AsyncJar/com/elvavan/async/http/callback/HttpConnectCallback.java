// Stand-in for the bound com.elvavan.async jar: called when an HTTP connection is made.
package com.elvavan.async.http.callback;

import com.elvavan.async.http.AsyncHttpResponse;

public interface HttpConnectCallback {
    void onConnectCompleted(Exception ex, AsyncHttpResponse response);
}
