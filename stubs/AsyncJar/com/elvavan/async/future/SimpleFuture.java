// Stand-in for the bound com.elvavan.async jar: a future completed by hand with a result or an error.
package com.elvavan.async.future;

import java.util.ArrayList;
import java.util.List;
import java.util.concurrent.CancellationException;
import java.util.concurrent.ExecutionException;
import java.util.function.BiConsumer;

public class SimpleFuture<T> extends SimpleCancellable implements DependentFuture<T> {
    private Exception error;
    private T result;
    private List<BiConsumer<Exception, T>> listeners = new ArrayList<>();

    public T get() throws InterruptedException, ExecutionException {
        synchronized (this) {
            while (!isDone() && !isCancelled())
                wait();
        }
        if (isCancelled())
            throw new CancellationException();
        if (error != null)
            throw new ExecutionException(error);
        return result;
    }

    public synchronized T tryGet() {
        return isDone() ? result : null;
    }

    // Completes once with an error or a result; false when already done or cancelled.
    public boolean setComplete(Exception e, T value) {
        synchronized (this) {
            if (!setComplete())
                return false;
            error = e;
            result = value;
        }
        fire(e, value);
        return true;
    }

    protected void cancelCleanup() {
        fire(new CancellationException(), null);
    }

    private void fire(Exception e, T value) {
        List<BiConsumer<Exception, T>> ls;
        synchronized (this) {
            ls = listeners;
            listeners = null;
        }
        if (ls != null)
            for (BiConsumer<Exception, T> l : ls)
                l.accept(e, value);
    }

    // Runs l with the outcome of f: at once if it is done, else when it completes.
    static <R> void whenDone(Future<R> f, BiConsumer<Exception, R> l) {
        if (f instanceof SimpleFuture) {
            SimpleFuture<R> s = (SimpleFuture<R>) f;
            synchronized (s) {
                if (s.listeners != null) {
                    s.listeners.add(l);
                    return;
                }
            }
            if (s.isCancelled()) {
                l.accept(new CancellationException(), null);
                return;
            }
            l.accept(s.error, s.result);
            return;
        }
        R r = null;
        Exception e = null;
        try {
            r = f.get();
        } catch (ExecutionException x) {
            e = x.getCause() instanceof Exception ? (Exception) x.getCause() : x;
        } catch (Exception x) {
            e = x;
        }
        l.accept(e, r);
    }
}
