// Stand-in for the bound com.elvavan.async jar: a cancellable whose cancel also cancels its parent.
package com.elvavan.async.future;

public interface DependentCancellable extends Cancellable {
    DependentCancellable setParent(Cancellable parent);
}
