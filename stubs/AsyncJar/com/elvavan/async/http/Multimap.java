// Stand-in for the bound com.elvavan.async jar: names mapped to lists of values, in insertion order.
package com.elvavan.async.http;

import java.util.ArrayList;
import java.util.LinkedHashMap;
import java.util.List;

public class Multimap extends LinkedHashMap<String, List<String>> {
    void add(String name, String value) {
        computeIfAbsent(name, k -> new ArrayList<>()).add(value);
    }

    String getString(String name) {
        List<String> values = get(name);
        return values == null || values.isEmpty() ? null : values.get(0);
    }
}
