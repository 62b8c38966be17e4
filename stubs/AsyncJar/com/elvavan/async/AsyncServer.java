// Stand-in for the bound com.elvavan.async jar: the server (event loop) object that sockets report; a plain object here.
package com.elvavan.async;

public class AsyncServer {
    private static final AsyncServer DEFAULT = new AsyncServer();

    public static AsyncServer getDefault() {
        return DEFAULT;
    }
}
