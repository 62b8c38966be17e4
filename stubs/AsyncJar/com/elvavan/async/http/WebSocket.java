// Stand-in for the bound com.elvavan.async jar: a websocket (text/binary messages, ping/pong) seen as a socket.
package com.elvavan.async.http;

import com.elvavan.async.AsyncSocket;

public interface WebSocket extends AsyncSocket {
    interface StringCallback {
        void onStringAvailable(String s);
    }

    interface PingCallback {
        void onPingReceived(String s);
    }

    interface PongCallback {
        void onPongReceived(String s);
    }

    void send(byte[] bytes);

    void send(byte[] bytes, int offset, int len);

    void send(String string);

    void ping(String message);

    void setStringCallback(StringCallback callback);

    StringCallback getStringCallback();

    void setPingCallback(PingCallback callback);

    void setPongCallback(PongCallback callback);

    PongCallback getPongCallback();

    boolean isBuffering();

    AsyncSocket getSocket();
}
