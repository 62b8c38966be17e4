// Stand-in for the bound com.elvavan.async jar: follows an HTTP request: connect, progress, result.
package com.elvavan.async.http.callback;

import com.elvavan.async.callback.ResultCallback;
import com.elvavan.async.http.AsyncHttpResponse;

public interface RequestCallback<T> extends ResultCallback<AsyncHttpResponse, T> {
    void onConnect(AsyncHttpResponse response);

    void onProgress(AsyncHttpResponse response, long downloaded, long total);
}
