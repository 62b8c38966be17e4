// Stand-in for the bound com.elvavan.async jar: a two-way socket, both emitter and sink.
package com.elvavan.async;

public interface AsyncSocket extends DataEmitter, DataSink {
}
