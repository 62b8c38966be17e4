// Stand-in for the bound com.elvavan.async jar: steps run one after another, each handed the next; then the completed callback.
package com.elvavan.async.future;

import com.elvavan.async.callback.CompletedCallback;
import com.elvavan.async.callback.ContinuationCallback;
import java.util.LinkedList;

public class Continuation extends SimpleCancellable implements ContinuationCallback, Runnable, Cancellable {
    private final LinkedList<ContinuationCallback> steps = new LinkedList<>();
    private CompletedCallback callback;
    private Runnable cancelCallback;
    private boolean started;

    public Continuation() {
    }

    public Continuation(CompletedCallback callback) {
        this.callback = callback;
    }

    public Continuation(CompletedCallback callback, Runnable cancelCallback) {
        this.callback = callback;
        this.cancelCallback = cancelCallback;
    }

    public CompletedCallback getCallback() {
        return callback;
    }

    public void setCallback(CompletedCallback callback) {
        this.callback = callback;
    }

    public Runnable getCancelCallback() {
        return cancelCallback;
    }

    public void setCancelCallback(Runnable cancelCallback) {
        this.cancelCallback = cancelCallback;
    }

    public void setCancelCallback(Cancellable cancel) {
        cancelCallback = cancel == null ? null : cancel::cancel;
    }

    public synchronized Continuation add(ContinuationCallback callback) {
        steps.add(callback);
        return this;
    }

    public synchronized Continuation insert(ContinuationCallback callback) {
        steps.addFirst(callback);
        return this;
    }

    // A step that waits for the future; cancelling the future cancels this continuation.
    public Continuation add(DependentFuture future) {
        future.setParent(this);
        return add((c, next) -> SimpleFuture.whenDone(future, (e, r) -> next.onCompleted(e)));
    }

    // As a step of another continuation: run this one, then go on.
    public void onContinue(Continuation continuation, CompletedCallback next) {
        setCallback(next);
        start();
    }

    public void run() {
        start();
    }

    public Continuation start() {
        synchronized (this) {
            if (started)
                throw new IllegalStateException("already started");
            started = true;
        }
        next();
        return this;
    }

    private void next() {
        ContinuationCallback step;
        synchronized (this) {
            if (isCancelled())
                return;
            step = steps.poll();
        }
        if (step == null) {
            finish(null);
            return;
        }
        boolean[] called = new boolean[1];
        CompletedCallback next = ex -> {
            synchronized (called) {
                if (called[0])
                    return;
                called[0] = true;
            }
            if (ex != null)
                finish(ex);
            else
                next();
        };
        try {
            step.onContinue(this, next);
        } catch (Exception e) {
            // A step that throws before handing on ends the run with its error; later errors pass up unchanged.
            synchronized (called) {
                if (called[0])
                    Continuation.<RuntimeException>rethrow(e);
            }
            next.onCompleted(e);
        }
    }

    private void finish(Exception ex) {
        if (setComplete() && callback != null)
            callback.onCompleted(ex);
    }

    protected void cancelCleanup() {
        if (cancelCallback != null)
            cancelCallback.run();
    }

    @SuppressWarnings("unchecked")
    private static <E extends Exception> void rethrow(Exception e) throws E {
        throw (E) e;
    }
}
