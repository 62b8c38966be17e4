// Stand-in for the bound com.elvavan.async jar: parses an emitter's data, to its end, as raw bytes.
package com.elvavan.async.parser;

import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.future.Future;
import com.elvavan.async.future.SimpleFuture;
import java.lang.reflect.Type;

public class ByteBufferListParser implements AsyncParser<ByteBufferList> {
    interface Decoder<T> {
        T decode(ByteBufferList all) throws Exception;
    }

    // A future of all the emitter's data, decoded when the emitter ends.
    static <T> Future<T> collect(DataEmitter emitter, Decoder<T> decoder) {
        SimpleFuture<T> ret = new SimpleFuture<>();
        ByteBufferList all = new ByteBufferList();
        emitter.setDataCallback((e, bb) -> bb.get(all));
        emitter.setEndCallback(ex -> {
            T value = null;
            if (ex == null) {
                try {
                    value = decoder.decode(all);
                } catch (Exception e) {
                    ex = e;
                }
            }
            ret.setComplete(ex, value);
        });
        return ret;
    }

    // Writes the bytes to the sink, then calls back.
    static void send(DataSink sink, ByteBufferList bb, CompletedCallback completed) {
        Exception error = null;
        try {
            sink.write(bb);
        } catch (Exception e) {
            error = e;
        }
        if (completed != null)
            completed.onCompleted(error);
    }

    public Future<ByteBufferList> parse(DataEmitter emitter) {
        return collect(emitter, all -> all);
    }

    public void write(DataSink sink, ByteBufferList value, CompletedCallback completed) {
        send(sink, value, completed);
    }

    public Type getType() {
        return ByteBufferList.class;
    }
}
