// Stand-in for the bound com.elvavan.async jar: base of HTTP responses: the head, the body emitter and the sink to write to.
package com.elvavan.async.http;

import com.elvavan.async.AsyncSocket;
import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.FilteredDataEmitter;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.callback.WritableCallback;

public abstract class AsyncHttpResponseImpl extends FilteredDataEmitter
        implements AsyncSocket, AsyncHttpResponse, AsyncHttpClientMiddleware.ResponseHead {
    protected Headers mHeaders;
    private final AsyncHttpRequest request;
    private int code;
    private String message, protocol;
    private DataSink sink;
    private CompletedCallback closedCallback;
    private WritableCallback writeableCallback;

    public AsyncHttpResponseImpl(AsyncHttpRequest request) {
        this.request = request;
    }

    public abstract AsyncSocket detachSocket();

    public AsyncHttpRequest getRequest() {
        return request;
    }

    public int code() {
        return code;
    }

    public AsyncHttpClientMiddleware.ResponseHead code(int code) {
        this.code = code;
        return this;
    }

    public String message() {
        return message;
    }

    public AsyncHttpClientMiddleware.ResponseHead message(String message) {
        this.message = message;
        return this;
    }

    public String protocol() {
        return protocol;
    }

    public AsyncHttpClientMiddleware.ResponseHead protocol(String protocol) {
        this.protocol = protocol;
        return this;
    }

    public Headers headers() {
        return mHeaders;
    }

    public AsyncHttpClientMiddleware.ResponseHead headers(Headers headers) {
        mHeaders = headers;
        return this;
    }

    public DataEmitter emitter() {
        return getDataEmitter();
    }

    public AsyncHttpClientMiddleware.ResponseHead emitter(DataEmitter emitter) {
        setDataEmitter(emitter);
        return this;
    }

    public DataSink sink() {
        return sink;
    }

    // The sink's closed and writeable events reach this response's callbacks.
    public AsyncHttpClientMiddleware.ResponseHead sink(DataSink sink) {
        this.sink = sink;
        sink.setClosedCallback(ex -> {
            CompletedCallback cb = closedCallback;
            if (cb != null)
                cb.onCompleted(ex);
        });
        sink.setWriteableCallback(() -> {
            WritableCallback cb = writeableCallback;
            if (cb != null)
                cb.onWriteable();
        });
        return this;
    }

    // The connection's socket: the sink or the emitter when it is one.
    public AsyncSocket socket() {
        return sink instanceof AsyncSocket ? (AsyncSocket) sink
                : getDataEmitter() instanceof AsyncSocket ? (AsyncSocket) getDataEmitter() : null;
    }

    public void write(ByteBufferList bb) {
        if (sink == null)
            throw new IllegalStateException("no sink");
        sink.write(bb);
    }

    public void end() {
        if (sink != null)
            sink.end();
    }

    public boolean isOpen() {
        return sink != null && sink.isOpen();
    }

    public void setClosedCallback(CompletedCallback callback) {
        closedCallback = callback;
    }

    public CompletedCallback getClosedCallback() {
        return closedCallback;
    }

    public void setWriteableCallback(WritableCallback callback) {
        writeableCallback = callback;
    }

    public WritableCallback getWriteableCallback() {
        return writeableCallback;
    }

    protected void onHeadersReceived() {
    }

    protected void onHeadersSent() {
    }

    // An error ends the body.
    protected void onRequestCompleted(Exception ex) {
        if (ex != null)
            report(ex);
    }
}
