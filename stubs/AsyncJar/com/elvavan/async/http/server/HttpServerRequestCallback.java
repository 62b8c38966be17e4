// Stand-in for the bound com.elvavan.async jar: handles one request of an HTTP server.
package com.elvavan.async.http.server;

public interface HttpServerRequestCallback {
    void onRequest(AsyncHttpServerRequest request, AsyncHttpServerResponse response);
}
