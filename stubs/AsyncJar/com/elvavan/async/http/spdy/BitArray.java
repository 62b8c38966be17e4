// Stand-in for the bound com.elvavan.async jar: a set of bits addressed by index.
package com.elvavan.async.http.spdy;

public interface BitArray {
    void clear();

    void set(int index);

    void toggle(int index);

    boolean get(int index);

    void shiftLeft(int count);
}
