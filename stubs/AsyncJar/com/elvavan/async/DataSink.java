// Stand-in for the bound com.elvavan.async jar: a destination for data chunks.
package com.elvavan.async;

import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.callback.WritableCallback;

public interface DataSink {
    void write(ByteBufferList bb);
    void setWriteableCallback(WritableCallback handler);
    WritableCallback getWriteableCallback();
    boolean isOpen();
    void end();
    void setClosedCallback(CompletedCallback handler);
    CompletedCallback getClosedCallback();
    AsyncServer getServer();
}
