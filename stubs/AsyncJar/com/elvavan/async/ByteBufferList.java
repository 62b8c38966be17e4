// Stand-in for the bound com.elvavan.async jar: a queue of byte chunks read from the front.
package com.elvavan.async;

import java.nio.ByteBuffer;
import java.nio.charset.StandardCharsets;
import java.util.ArrayDeque;

public class ByteBufferList {
    private final ArrayDeque<ByteBuffer> chunks = new ArrayDeque<>();
    private int remaining;

    public ByteBufferList() {
    }

    public ByteBufferList(byte[] buf) {
        add(ByteBuffer.wrap(buf));
    }

    public ByteBufferList add(ByteBuffer b) {
        if (b.hasRemaining()) {
            chunks.add(b);
            remaining += b.remaining();
        }
        return this;
    }

    public int remaining() {
        return remaining;
    }

    // Moves every chunk into another list.
    public void get(ByteBufferList into) {
        while (!chunks.isEmpty())
            into.add(chunks.poll());
        remaining = 0;
    }

    // Fills bytes from the front; fewer than bytes.length remaining is an error.
    public void get(byte[] bytes) {
        if (bytes.length > remaining)
            throw new IllegalArgumentException("length");
        int off = 0;
        while (off < bytes.length) {
            ByteBuffer b = chunks.peek();
            int n = Math.min(b.remaining(), bytes.length - off);
            b.get(bytes, off, n);
            off += n;
            if (!b.hasRemaining())
                chunks.poll();
        }
        remaining -= bytes.length;
    }

    public byte[] getAllByteArray() {
        byte[] all = new byte[remaining];
        get(all);
        return all;
    }

    public String readString() {
        return new String(getAllByteArray(), StandardCharsets.UTF_8);
    }
}
