// Stand-in for the bound com.elvavan.async jar: the error for malformed chunked transfer data.
package com.elvavan.async.http.filter;

public class ChunkedDataException extends Exception {
    public ChunkedDataException(String message) {
        super(message);
    }
}
