// Stand-in for the bound com.elvavan.async jar: HPACK (draft 08) header coding; here only the reader's input buffer.
package com.elvavan.async.http.spdy;

import com.elvavan.async.ByteBufferList;

public final class HpackDraft08 {
    public static final class Reader {
        private final ByteBufferList source = new ByteBufferList();

        // Takes in more encoded header bytes.
        public void refill(ByteBufferList more) {
            more.get(source);
        }
    }

    public static final class Writer {
    }
}
