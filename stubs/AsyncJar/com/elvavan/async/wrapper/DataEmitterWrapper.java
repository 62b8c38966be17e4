// Stand-in for the bound com.elvavan.async jar: an emitter that wraps another.
package com.elvavan.async.wrapper;

import com.elvavan.async.DataEmitter;

public interface DataEmitterWrapper extends DataEmitter {
    DataEmitter getDataEmitter();
}
