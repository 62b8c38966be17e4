// Stand-in for the bound com.elvavan.async jar: the websocket, handing on to java.net.http.WebSocket; callbacks run on the JDK's threads.
package com.elvavan.async.http;

import com.elvavan.async.AsyncServer;
import com.elvavan.async.AsyncSocket;
import com.elvavan.async.ByteBufferList;
import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.callback.DataCallback;
import com.elvavan.async.callback.WritableCallback;
import java.lang.reflect.InvocationTargetException;
import java.lang.reflect.Proxy;
import java.nio.ByteBuffer;
import java.nio.charset.StandardCharsets;
import java.util.concurrent.CompletableFuture;
import java.util.concurrent.CompletionStage;
import java.util.concurrent.TimeUnit;
import java.util.function.Function;

final class WebSocketImpl implements WebSocket, java.net.http.WebSocket.Listener {
    private java.net.http.WebSocket ws;
    private final StringBuilder text = new StringBuilder();
    private final ByteBufferList binary = new ByteBufferList();
    private CompletableFuture<?> sending = CompletableFuture.completedFuture(null);
    private volatile DataCallback dataCallback;
    private volatile CompletedCallback endCallback, closedCallback;
    private volatile WritableCallback writeableCallback;
    private volatile StringCallback stringCallback;
    private volatile PingCallback pingCallback;
    private volatile PongCallback pongCallback;
    // Messages are asked for one at a time: not before start, nor while paused.
    private boolean started, paused, owed = true, closed;

    // A separate AsyncSocket object for getSocket, forwarding every call to this websocket.
    private final AsyncSocket socket = (AsyncSocket) Proxy.newProxyInstance(AsyncSocket.class.getClassLoader(),
            new Class<?>[] { AsyncSocket.class }, (p, m, a) -> {
                try {
                    return m.invoke(this, a);
                } catch (InvocationTargetException e) {
                    throw e.getCause();
                }
            });

    void start() {
        synchronized (this) {
            started = true;
        }
        more(false);
    }

    private void more(boolean received) {
        synchronized (this) {
            owed |= received;
            if (!started || paused || !owed)
                return;
            owed = false;
        }
        ws.request(1);
    }

    private static String utf8(ByteBuffer b) {
        return StandardCharsets.UTF_8.decode(b).toString();
    }

    private static ByteBuffer utf8(String s) {
        return ByteBuffer.wrap((s == null ? "" : s).getBytes(StandardCharsets.UTF_8));
    }

    // Sends run one after another, as java.net.http allows one pending send at a time.
    private synchronized void out(Function<java.net.http.WebSocket, CompletableFuture<?>> send) {
        sending = sending.handle((r, t) -> null).thenCompose(x -> send.apply(ws)).whenComplete((r, t) -> {
            WritableCallback cb = writeableCallback;
            if (t == null && cb != null)
                cb.onWriteable();
        });
    }

    // Reports the end of the connection once.
    private void finish(Exception ex) {
        synchronized (this) {
            if (closed)
                return;
            closed = true;
        }
        CompletedCallback end = endCallback, close = closedCallback;
        if (end != null)
            end.onCompleted(ex);
        if (close != null)
            close.onCompleted(ex);
    }

    public void onOpen(java.net.http.WebSocket ws) {
        this.ws = ws;
    }

    public CompletionStage<?> onText(java.net.http.WebSocket w, CharSequence data, boolean last) {
        text.append(data);
        if (last) {
            String s = text.toString();
            text.setLength(0);
            StringCallback cb = stringCallback;
            if (cb != null)
                cb.onStringAvailable(s);
        }
        more(true);
        return null;
    }

    public CompletionStage<?> onBinary(java.net.http.WebSocket w, ByteBuffer data, boolean last) {
        byte[] copy = new byte[data.remaining()];
        data.get(copy);
        binary.add(ByteBuffer.wrap(copy));
        if (last) {
            ByteBufferList bb = new ByteBufferList();
            binary.get(bb);
            DataCallback cb = dataCallback;
            if (cb != null)
                cb.onDataAvailable(this, bb);
        }
        more(true);
        return null;
    }

    public CompletionStage<?> onPing(java.net.http.WebSocket w, ByteBuffer message) {
        PingCallback cb = pingCallback;
        if (cb != null)
            cb.onPingReceived(utf8(message));
        more(true);
        return null;
    }

    public CompletionStage<?> onPong(java.net.http.WebSocket w, ByteBuffer message) {
        PongCallback cb = pongCallback;
        if (cb != null)
            cb.onPongReceived(utf8(message));
        more(true);
        return null;
    }

    public CompletionStage<?> onClose(java.net.http.WebSocket w, int statusCode, String reason) {
        finish(null);
        return null;
    }

    public void onError(java.net.http.WebSocket w, Throwable error) {
        finish(error instanceof Exception ? (Exception) error : new Exception(error));
    }

    public void send(byte[] bytes) {
        send(bytes, 0, bytes.length);
    }

    public void send(byte[] bytes, int offset, int len) {
        ByteBuffer b = ByteBuffer.wrap(bytes.clone(), offset, len);
        out(w -> w.sendBinary(b, true));
    }

    public void send(String string) {
        out(w -> w.sendText(string, true));
    }

    public void ping(String message) {
        ByteBuffer b = utf8(message);
        out(w -> w.sendPing(b));
    }

    public void write(ByteBufferList bb) {
        send(bb.getAllByteArray());
    }

    // Sends the close message; the server's reply ends the connection.
    public void end() {
        out(w -> w.sendClose(java.net.http.WebSocket.NORMAL_CLOSURE, ""));
    }

    // Ends, then drops the connection if the server has not replied within a second.
    public void close() {
        end();
        sending.handle((r, t) -> null).thenRunAsync(() -> {
            ws.abort();
            finish(null);
        }, CompletableFuture.delayedExecutor(1, TimeUnit.SECONDS));
    }

    public boolean isOpen() {
        synchronized (this) {
            if (closed)
                return false;
        }
        return !ws.isOutputClosed() && !ws.isInputClosed();
    }

    public boolean isBuffering() {
        return !sending.isDone();
    }

    public synchronized void pause() {
        paused = true;
    }

    public void resume() {
        synchronized (this) {
            paused = false;
        }
        more(false);
    }

    public synchronized boolean isPaused() {
        return paused;
    }

    public boolean isChunked() {
        return false;
    }

    public String charset() {
        return "UTF-8";
    }

    public AsyncServer getServer() {
        return AsyncServer.getDefault();
    }

    public AsyncSocket getSocket() {
        return socket;
    }

    public void setStringCallback(StringCallback callback) {
        stringCallback = callback;
    }

    public StringCallback getStringCallback() {
        return stringCallback;
    }

    public void setPingCallback(PingCallback callback) {
        pingCallback = callback;
    }

    public void setPongCallback(PongCallback callback) {
        pongCallback = callback;
    }

    public PongCallback getPongCallback() {
        return pongCallback;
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

    public void setClosedCallback(CompletedCallback callback) {
        closedCallback = callback;
    }

    public CompletedCallback getClosedCallback() {
        return closedCallback;
    }

    public void setWriteableCallback(WritableCallback callback) {
        writeableCallback = callback;
    }

    public WritableCallback getWriteableCallback() {
        return writeableCallback;
    }
}
