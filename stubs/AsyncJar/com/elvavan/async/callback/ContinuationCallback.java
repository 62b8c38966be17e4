// Stand-in for the bound com.elvavan.async jar: one step of a Continuation; calls next when done.
package com.elvavan.async.callback;

import com.elvavan.async.future.Continuation;

public interface ContinuationCallback {
    void onContinue(Continuation continuation, CompletedCallback next) throws Exception;
}
