// Stand-in for the bound com.elvavan.async jar: an HTTP request (URI, method, headers).
package com.elvavan.async.http;

import java.net.URI;

public class AsyncHttpRequest {
    private final URI uri;
    private final String method;
    private final Headers headers = new Headers();

    public AsyncHttpRequest(URI uri, String method) {
        this.uri = uri;
        this.method = method;
    }

    public URI getUri() {
        return uri;
    }

    public Headers getHeaders() {
        return headers;
    }

    public AsyncHttpRequest addHeader(String name, String value) {
        headers.add(name, value);
        return this;
    }
}
