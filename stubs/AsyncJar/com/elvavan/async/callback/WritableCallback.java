// Stand-in for the bound com.elvavan.async jar: called when a sink can take more data.
package com.elvavan.async.callback;

public interface WritableCallback {
    void onWriteable();
}
