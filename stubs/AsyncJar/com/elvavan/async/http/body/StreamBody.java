// Stand-in for the bound com.elvavan.async jar: a request body read from an InputStream of a given length.
package com.elvavan.async.http.body;

import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.http.AsyncHttpRequest;
import java.io.ByteArrayInputStream;
import java.io.InputStream;
import java.util.Arrays;

public class StreamBody implements AsyncHttpRequestBody<InputStream> {
    public static final String CONTENT_TYPE = "application/binary";
    private InputStream stream;
    private int length;
    private String contentType = CONTENT_TYPE;

    // length < 0: read to the end of the stream.
    public StreamBody(InputStream stream, int length) {
        this.stream = stream;
        this.length = length;
    }

    // Copies the stream into the sink, then calls back (with the read error, if any).
    public void write(AsyncHttpRequest request, DataSink sink, CompletedCallback completed) {
        Exception error = null;
        try {
            byte[] buf = new byte[8192];
            int left = length < 0 ? Integer.MAX_VALUE : length, n;
            while (left > 0 && (n = stream.read(buf, 0, Math.min(buf.length, left))) > 0) {
                sink.write(new ByteBufferList(Arrays.copyOf(buf, n)));
                left -= n;
            }
        } catch (Exception e) {
            error = e;
        }
        completed.onCompleted(error);
    }

    // Reads the emitter to its end; the data becomes this body's stream.
    public void parse(DataEmitter emitter, CompletedCallback completed) {
        ByteBufferList all = new ByteBufferList();
        emitter.setDataCallback((e, bb) -> bb.get(all));
        emitter.setEndCallback(ex -> {
            if (ex == null) {
                byte[] data = all.getAllByteArray();
                stream = new ByteArrayInputStream(data);
                length = data.length;
            }
            completed.onCompleted(ex);
        });
    }

    public String getContentType() {
        return contentType;
    }

    public StreamBody setContentType(String contentType) {
        this.contentType = contentType;
        return this;
    }

    public boolean readFullyOnRequest() {
        return false;
    }

    public int length() {
        return length;
    }

    public InputStream get() {
        return stream;
    }
}
