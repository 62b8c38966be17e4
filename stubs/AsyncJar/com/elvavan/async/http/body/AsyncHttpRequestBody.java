// Stand-in for the bound com.elvavan.async jar: the body of an HTTP request: written to a sink or parsed from an emitter.
package com.elvavan.async.http.body;

import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.http.AsyncHttpRequest;

public interface AsyncHttpRequestBody<T> {
    void write(AsyncHttpRequest request, DataSink sink, CompletedCallback completed);

    void parse(DataEmitter emitter, CompletedCallback completed);

    String getContentType();

    boolean readFullyOnRequest();

    int length();

    T get();
}
