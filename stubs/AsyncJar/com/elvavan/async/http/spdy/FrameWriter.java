// Stand-in for the bound com.elvavan.async jar: writes SPDY/HTTP2 frames.
package com.elvavan.async.http.spdy;

import com.elvavan.async.ByteBufferList;
import java.io.Closeable;
import java.util.List;

public interface FrameWriter extends Closeable {
    void ackSettings();

    void connectionPreface();

    void pushPromise(int streamId, int promisedStreamId, List<Header> requestHeaders);

    void synStream(boolean outFinished, boolean inFinished, int streamId, int associatedStreamId, List<Header> headerBlock);

    void synReply(boolean outFinished, int streamId, List<Header> headerBlock);

    void headers(int streamId, List<Header> headerBlock);

    void data(boolean outFinished, int streamId, ByteBufferList source);

    void ping(boolean ack, int payload1, int payload2);

    void windowUpdate(int streamId, long windowSizeIncrement);
}
