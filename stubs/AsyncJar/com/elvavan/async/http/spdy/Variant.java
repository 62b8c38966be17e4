// Stand-in for the bound com.elvavan.async jar: a SPDY/HTTP2 protocol variant.
package com.elvavan.async.http.spdy;

import com.elvavan.async.http.Protocol;

public interface Variant {
    Protocol getProtocol();

    int maxFrameSize();
}
