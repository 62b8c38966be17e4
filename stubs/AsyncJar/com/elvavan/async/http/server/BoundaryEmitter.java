// Stand-in for the bound com.elvavan.async jar: splits multipart data at "--"+boundary and emits each part's bytes.
package com.elvavan.async.http.server;

import com.elvavan.async.ByteBufferList;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.FilteredDataEmitter;
import java.nio.charset.StandardCharsets;
import java.util.Arrays;

public class BoundaryEmitter extends FilteredDataEmitter {
    private String boundary;
    private byte[] pending = new byte[0];
    private int state; // 0 before the first boundary, 1 in a part, 2 after the last boundary

    public void setBoundary(String boundary) {
        this.boundary = boundary;
    }

    public String getBoundary() {
        return boundary;
    }

    public String getBoundaryStart() {
        return "--" + boundary;
    }

    public String getBoundaryEnd() {
        return getBoundaryStart() + "--";
    }

    protected void onBoundaryStart() {
    }

    protected void onBoundaryEnd() {
    }

    // A boundary line is "--boundary" then CRLF (a part follows) or "--" (the last); inside a part it is preceded by CRLF.
    public void onDataAvailable(DataEmitter emitter, ByteBufferList bb) {
        byte[] in = bb.getAllByteArray();
        byte[] buf = Arrays.copyOf(pending, pending.length + in.length);
        System.arraycopy(in, 0, buf, pending.length, in.length);
        int pos = 0;
        while (state < 2) {
            byte[] token = ((state == 0 ? "" : "\r\n") + getBoundaryStart()).getBytes(StandardCharsets.ISO_8859_1);
            int at = indexOf(buf, token, pos);
            if (at < 0 || at + token.length + 2 > buf.length) {
                int keep = at >= 0 ? at : Math.max(pos, buf.length - token.length + 1);
                emit(buf, pos, keep);
                pos = keep;
                break;
            }
            emit(buf, pos, at);
            if (state == 1)
                onBoundaryEnd();
            pos = at + token.length;
            state = buf[pos] == '-' && buf[pos + 1] == '-' ? 2 : 1;
            pos += 2;
            if (state == 1)
                onBoundaryStart();
        }
        pending = state == 2 ? new byte[0] : Arrays.copyOfRange(buf, pos, buf.length);
    }

    private void emit(byte[] buf, int from, int to) {
        if (state == 1 && to > from)
            super.onDataAvailable(this, new ByteBufferList(Arrays.copyOfRange(buf, from, to)));
    }

    private static int indexOf(byte[] buf, byte[] token, int from) {
        for (int i = from; i + token.length <= buf.length; i++)
            if (Arrays.equals(buf, i, i + token.length, token, 0, token.length))
                return i;
        return -1;
    }
}
