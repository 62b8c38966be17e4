// Stand-in for the bound com.elvavan.async jar: the frame reader's handler of SPDY/HTTP2 frames.
package com.elvavan.async.http.spdy;

import com.elvavan.async.ByteBufferList;
import java.util.List;

public interface FrameReader {
    interface Handler {
        void data(boolean inFinished, int streamId, ByteBufferList source);

        void headers(boolean outFinished, boolean inFinished, int streamId, int associatedStreamId,
                List<Header> headerBlock, HeadersMode headersMode);

        void ackSettings();

        void ping(boolean ack, int payload1, int payload2);

        void windowUpdate(int streamId, long windowSizeIncrement);

        void priority(int streamId, int streamDependency, int weight, boolean exclusive);

        void pushPromise(int streamId, int promisedStreamId, List<Header> requestHeaders);

        void error(Exception e);
    }
}
