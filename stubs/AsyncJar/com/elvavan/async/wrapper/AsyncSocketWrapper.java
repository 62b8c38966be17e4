// Stand-in for the bound com.elvavan.async jar: a socket that wraps another.
package com.elvavan.async.wrapper;

import com.elvavan.async.AsyncSocket;

public interface AsyncSocketWrapper extends AsyncSocket, DataEmitterWrapper {
    AsyncSocket getSocket();
}
