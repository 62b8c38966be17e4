// Stand-in for the bound com.elvavan.async jar: an immutable string of bytes, made from and read as UTF-8.
package com.elvavan.async.http.spdy;

import java.nio.charset.StandardCharsets;
import java.util.Arrays;

public final class ByteString {
    private final byte[] data;

    ByteString(byte[] data) {
        this.data = data;
    }

    public static ByteString encodeUtf8(String s) {
        return new ByteString(s.getBytes(StandardCharsets.UTF_8));
    }

    public String utf8() {
        return new String(data, StandardCharsets.UTF_8);
    }

    public boolean equals(Object o) {
        return o instanceof ByteString && Arrays.equals(data, ((ByteString) o).data);
    }

    public int hashCode() {
        return Arrays.hashCode(data);
    }

    public String toString() {
        return utf8();
    }
}
