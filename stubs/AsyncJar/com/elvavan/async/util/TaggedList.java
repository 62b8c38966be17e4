// Stand-in for the bound com.elvavan.async jar: a list that carries a tag.
package com.elvavan.async.util;

import java.util.ArrayList;

public class TaggedList<T> extends ArrayList<T> {
    private Object tag;

    @SuppressWarnings("unchecked")
    public synchronized <V> V tag() {
        return (V) tag;
    }

    public synchronized <V> void tag(V tag) {
        this.tag = tag;
    }

    // Sets the tag only while there is none.
    public synchronized <V> void tagNull(V tag) {
        if (this.tag == null)
            this.tag = tag;
    }
}
