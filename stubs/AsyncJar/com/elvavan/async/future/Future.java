// Stand-in for the bound com.elvavan.async jar: the result of an asynchronous operation.
package com.elvavan.async.future;

import java.util.concurrent.ExecutionException;

public interface Future<T> extends Cancellable {
    // Blocks until done; a failure comes wrapped in ExecutionException.
    T get() throws InterruptedException, ExecutionException;

    // The result if done, else null.
    T tryGet();
}
