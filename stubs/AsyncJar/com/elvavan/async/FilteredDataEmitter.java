// Stand-in for the bound com.elvavan.async jar: an emitter that wraps another and passes its data and end on.
package com.elvavan.async;

import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.callback.DataCallback;
import com.elvavan.async.wrapper.DataEmitterWrapper;

public class FilteredDataEmitter implements DataEmitterWrapper, DataCallback {
    private DataEmitter emitter;
    private DataCallback dataCallback;
    private CompletedCallback endCallback;
    private boolean ended;

    public DataEmitter getDataEmitter() {
        return emitter;
    }

    public void setDataEmitter(DataEmitter emitter) {
        if (this.emitter != null)
            this.emitter.setDataCallback(null);
        this.emitter = emitter;
        emitter.setDataCallback(this);
        emitter.setEndCallback(this::report);
    }

    public void onDataAvailable(DataEmitter emitter, ByteBufferList bb) {
        DataCallback cb = dataCallback;
        if (cb != null)
            cb.onDataAvailable(this, bb);
    }

    // Calls the end callback once.
    protected void report(Exception ex) {
        synchronized (this) {
            if (ended)
                return;
            ended = true;
        }
        if (endCallback != null)
            endCallback.onCompleted(ex);
    }

    public void setDataCallback(DataCallback callback) {
        dataCallback = callback;
    }

    public DataCallback getDataCallback() {
        return dataCallback;
    }

    public void setEndCallback(CompletedCallback callback) {
        endCallback = callback;
    }

    public CompletedCallback getEndCallback() {
        return endCallback;
    }

    public boolean isChunked() {
        return emitter != null && emitter.isChunked();
    }

    public void pause() {
        if (emitter != null)
            emitter.pause();
    }

    public void resume() {
        if (emitter != null)
            emitter.resume();
    }

    public boolean isPaused() {
        return emitter != null && emitter.isPaused();
    }

    public void close() {
        if (emitter != null)
            emitter.close();
    }

    public AsyncServer getServer() {
        return emitter != null ? emitter.getServer() : AsyncServer.getDefault();
    }

    public String charset() {
        return emitter != null ? emitter.charset() : null;
    }
}
