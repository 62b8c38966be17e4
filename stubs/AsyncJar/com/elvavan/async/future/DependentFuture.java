// Stand-in for the bound com.elvavan.async jar: a future that is also a dependent cancellable.
package com.elvavan.async.future;

public interface DependentFuture<T> extends Future<T>, DependentCancellable {
}
