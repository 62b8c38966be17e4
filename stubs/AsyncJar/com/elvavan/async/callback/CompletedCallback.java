// Stand-in for the bound com.elvavan.async jar: called once an operation ends (null = success).
package com.elvavan.async.callback;

public interface CompletedCallback {
    void onCompleted(Exception ex);
}
