// Stand-in for the bound com.elvavan.async jar: reads a header block: [int32 BE name length][name][int32 BE value length][value], repeated.
package com.elvavan.async.http.spdy;

import com.elvavan.async.ByteBufferList;
import java.io.IOException;
import java.nio.ByteBuffer;
import java.util.ArrayList;
import java.util.List;

public class HeaderReader {
    // Reads the headers of the next length bytes of source.
    public List<Header> readHeader(ByteBufferList source, int length) throws IOException {
        if (length < 0 || length > source.remaining())
            throw new IOException("header block of " + length + " bytes, " + source.remaining() + " available");
        List<Header> headers = new ArrayList<>();
        while (length > 0) {
            byte[] name = field(source, length);
            length -= 4 + name.length;
            byte[] value = field(source, length);
            length -= 4 + value.length;
            headers.add(new Header(new ByteString(name), new ByteString(value)));
        }
        return headers;
    }

    private static byte[] field(ByteBufferList source, int left) throws IOException {
        byte[] size = new byte[4];
        if (left < 4)
            throw new IOException("truncated header block");
        source.get(size);
        int n = ByteBuffer.wrap(size).getInt();
        if (n < 0 || n > left - 4)
            throw new IOException("header field of " + n + " bytes overruns the block");
        byte[] data = new byte[n];
        source.get(data);
        return data;
    }
}
