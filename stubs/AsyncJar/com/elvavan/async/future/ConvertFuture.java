// Stand-in for the bound com.elvavan.async jar: a transform whose convert gives the future that completes this one.
package com.elvavan.async.future;

public abstract class ConvertFuture<T, F> extends TransformFuture<T, F> {
    protected abstract Future<T> convert(F result) throws Exception;

    protected void transform(F result) throws Exception {
        Future<T> f;
        try {
            f = convert(result);
        } catch (Exception e) {
            setComplete(e, null);
            return;
        }
        if (f == null)
            setComplete(null, null);
        else
            whenDone(f, this::setComplete);
    }
}
