// Stand-in for the bound com.elvavan.async jar: the HTTP protocol versions, named as on the wire.
package com.elvavan.async.http;

public enum Protocol {
    HTTP_1_0("http/1.0"), HTTP_1_1("http/1.1"), SPDY_3("spdy/3.1"), HTTP_2("h2");

    private final String name;

    Protocol(String name) {
        this.name = name;
    }

    public String toString() {
        return name;
    }
}
