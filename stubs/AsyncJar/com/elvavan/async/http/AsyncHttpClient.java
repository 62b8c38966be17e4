// Stand-in for the bound com.elvavan.async jar: the HTTP client; here only websocket connects, through java.net.http.
package com.elvavan.async.http;

import com.elvavan.async.future.Future;
import com.elvavan.async.future.SimpleFuture;
import java.net.http.HttpClient;
import java.util.List;
import java.util.Map;
import java.util.concurrent.CompletableFuture;
import java.util.concurrent.CompletionException;

public class AsyncHttpClient {
    public interface WebSocketConnectCallback {
        void onCompleted(Exception ex, WebSocket webSocket);
    }

    private static AsyncHttpClient defaultInstance;
    private final HttpClient http = HttpClient.newHttpClient();

    public static synchronized AsyncHttpClient getDefaultInstance() {
        if (defaultInstance == null)
            defaultInstance = new AsyncHttpClient();
        return defaultInstance;
    }

    // Opens a websocket to the request's ws:// URI with its headers; protocol null asks for no subprotocol.
    public Future<WebSocket> websocket(AsyncHttpRequest request, String protocol, WebSocketConnectCallback callback) {
        SimpleFuture<WebSocket> ret = new SimpleFuture<>();
        WebSocketImpl socket = new WebSocketImpl();
        CompletableFuture<java.net.http.WebSocket> connect;
        try {
            java.net.http.WebSocket.Builder b = http.newWebSocketBuilder();
            for (Map.Entry<String, List<String>> h : request.getHeaders().getMultiMap().entrySet())
                for (String v : h.getValue())
                    b.header(h.getKey(), v);
            if (protocol != null)
                b.subprotocols(protocol);
            connect = b.buildAsync(request.getUri(), socket);
        } catch (RuntimeException e) {
            connect = CompletableFuture.failedFuture(e);
        }
        connect.whenComplete((ws, t) -> {
            Throwable c = t instanceof CompletionException && t.getCause() != null ? t.getCause() : t;
            Exception e = c == null ? null : c instanceof Exception ? (Exception) c : new Exception(c);
            if (!ret.setComplete(e, e == null ? socket : null)) {
                if (e == null)
                    socket.close();
                return;
            }
            try {
                if (callback != null)
                    callback.onCompleted(e, e == null ? socket : null);
            } finally {
                if (e == null)
                    socket.start();
            }
        });
        return ret;
    }
}
