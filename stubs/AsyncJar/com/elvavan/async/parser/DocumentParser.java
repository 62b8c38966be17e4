// Stand-in for the bound com.elvavan.async jar: parses an emitter's data as an XML document (javax.xml DOM).
package com.elvavan.async.parser;

import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.future.Future;
import java.io.ByteArrayInputStream;
import java.io.ByteArrayOutputStream;
import java.lang.reflect.Type;
import javax.xml.parsers.DocumentBuilderFactory;
import javax.xml.transform.TransformerFactory;
import javax.xml.transform.dom.DOMSource;
import javax.xml.transform.stream.StreamResult;
import org.w3c.dom.Document;

public class DocumentParser implements AsyncParser<Document> {
    public Future<Document> parse(DataEmitter emitter) {
        return ByteBufferListParser.collect(emitter, all -> DocumentBuilderFactory.newInstance().newDocumentBuilder()
                .parse(new ByteArrayInputStream(all.getAllByteArray())));
    }

    public void write(DataSink sink, Document value, CompletedCallback completed) {
        ByteArrayOutputStream out = new ByteArrayOutputStream();
        try {
            TransformerFactory.newInstance().newTransformer().transform(new DOMSource(value), new StreamResult(out));
        } catch (Exception e) {
            if (completed != null)
                completed.onCompleted(e);
            return;
        }
        ByteBufferListParser.send(sink, new ByteBufferList(out.toByteArray()), completed);
    }

    public Type getType() {
        return Document.class;
    }
}
