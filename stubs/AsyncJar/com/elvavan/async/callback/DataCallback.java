// Stand-in for the bound com.elvavan.async jar: receives the data an emitter produces.
package com.elvavan.async.callback;

import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;

public interface DataCallback {
    void onDataAvailable(DataEmitter emitter, ByteBufferList bb);
}
