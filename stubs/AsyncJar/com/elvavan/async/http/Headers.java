// Stand-in for the bound com.elvavan.async jar: HTTP headers; names match without regard to case and keep their first spelling.
package com.elvavan.async.http;

public class Headers {
    private final Multimap map = new Multimap();

    private String key(String name) {
        for (String k : map.keySet())
            if (k.equalsIgnoreCase(name))
                return k;
        return name;
    }

    public Headers add(String name, String value) {
        map.add(key(name), value);
        return this;
    }

    public Headers set(String name, String value) {
        map.remove(key(name));
        map.add(name, value);
        return this;
    }

    public String get(String name) {
        return map.getString(key(name));
    }

    public Multimap getMultiMap() {
        return map;
    }
}
