// Stand-in for the bound com.elvavan.async jar: reads a value from an emitter, writes one to a sink.
package com.elvavan.async.parser;

import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.future.Future;
import java.lang.reflect.Type;

public interface AsyncParser<T> {
    Future<T> parse(DataEmitter emitter);

    void write(DataSink sink, T value, CompletedCallback completed);

    Type getType();
}
