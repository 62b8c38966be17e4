// Stand-in for the bound com.elvavan.async jar: a cancellable with done/cancelled state; cancel also cancels its parent.
package com.elvavan.async.future;

public class SimpleCancellable implements DependentCancellable {
    private boolean done, cancelled;
    private Cancellable parent;

    public synchronized boolean isDone() {
        return done;
    }

    public synchronized boolean isCancelled() {
        return cancelled;
    }

    public boolean cancel() {
        Cancellable p;
        synchronized (this) {
            if (done || cancelled)
                return false;
            cancelled = true;
            p = parent;
            notifyAll();
        }
        if (p != null)
            p.cancel();
        cancelCleanup();
        return true;
    }

    // Marks this done; false when it was already done or cancelled.
    protected synchronized boolean setComplete() {
        if (done || cancelled)
            return false;
        done = true;
        notifyAll();
        return true;
    }

    protected void cancelCleanup() {
    }

    public DependentCancellable setParent(Cancellable parent) {
        synchronized (this) {
            this.parent = parent;
        }
        return this;
    }
}
