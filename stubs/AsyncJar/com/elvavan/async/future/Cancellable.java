// Stand-in for the bound com.elvavan.async jar: something that can be cancelled.
package com.elvavan.async.future;

public interface Cancellable {
    boolean isDone();
    boolean isCancelled();
    boolean cancel();
}
