// Stand-in for the bound com.elvavan.async jar: a response as an HTTP server writes it.
package com.elvavan.async.http.server;

import com.elvavan.async.DataSink;
import com.elvavan.async.callback.CompletedCallback;

public interface AsyncHttpServerResponse extends DataSink, CompletedCallback {
}
