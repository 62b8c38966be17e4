// Stand-in for the bound com.elvavan.async jar: which frame a header block arrived in.
package com.elvavan.async.http.spdy;

public enum HeadersMode {
    SPDY_SYN_STREAM, SPDY_REPLY, SPDY_HEADERS, HTTP_20_HEADERS
}
