// Stand-in for the bound com.elvavan.async jar: the base of callbacks given an operation's source and result.
package com.elvavan.async.callback;

public interface ResultCallback<S, T> {
}
