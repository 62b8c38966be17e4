// Stand-in for the bound com.elvavan.async jar: a source of data chunks with data and end callbacks.
package com.elvavan.async;

import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.callback.DataCallback;

public interface DataEmitter {
    void setDataCallback(DataCallback callback);
    DataCallback getDataCallback();
    boolean isChunked();
    void pause();
    void resume();
    void close();
    boolean isPaused();
    void setEndCallback(CompletedCallback callback);
    CompletedCallback getEndCallback();
    AsyncServer getServer();
    String charset();
}
