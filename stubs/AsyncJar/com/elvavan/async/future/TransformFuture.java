// Stand-in for the bound com.elvavan.async jar: a future completed by transforming a parent future's result.
package com.elvavan.async.future;

public abstract class TransformFuture<T, F> extends SimpleFuture<T> {
    protected abstract void transform(F result) throws Exception;

    // A parent that is a future also feeds its outcome into transform.
    @SuppressWarnings("unchecked")
    public DependentCancellable setParent(Cancellable parent) {
        super.setParent(parent);
        if (parent instanceof SimpleFuture)
            whenDone((SimpleFuture<F>) parent, (e, r) -> {
                if (e == null) {
                    try {
                        transform(r);
                    } catch (Exception x) {
                        e = x;
                    }
                }
                if (e != null)
                    setComplete(e, null);
            });
        return this;
    }
}
