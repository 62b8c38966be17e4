// Stand-in for the bound com.elvavan.async jar: parses an emitter's data as a JSON object (org.json).
package com.elvavan.async.parser;

import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.future.Future;
import java.lang.reflect.Type;
import java.nio.charset.StandardCharsets;
import org.json.JSONObject;

public class JSONObjectParser implements AsyncParser<JSONObject> {
    public Future<JSONObject> parse(DataEmitter emitter) {
        return ByteBufferListParser.collect(emitter, all -> new JSONObject(all.readString()));
    }

    public void write(DataSink sink, JSONObject value, CompletedCallback completed) {
        ByteBufferListParser.send(sink, new ByteBufferList(value.toString().getBytes(StandardCharsets.UTF_8)), completed);
    }

    public Type getType() {
        return JSONObject.class;
    }
}
