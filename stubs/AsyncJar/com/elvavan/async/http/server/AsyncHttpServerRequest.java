// Stand-in for the bound com.elvavan.async jar: a request as an HTTP server sees it.
package com.elvavan.async.http.server;

import com.elvavan.async.AsyncSocket;
import com.elvavan.async.DataEmitter;
import com.elvavan.async.http.Headers;
import com.elvavan.async.http.Multimap;
import com.elvavan.async.http.body.AsyncHttpRequestBody;
import java.util.regex.Matcher;

public interface AsyncHttpServerRequest extends DataEmitter {
    Headers getHeaders();

    Matcher getMatcher();

    AsyncHttpRequestBody getBody();

    AsyncSocket getSocket();

    String getPath();

    Multimap getQuery();

    String getMethod();
}
