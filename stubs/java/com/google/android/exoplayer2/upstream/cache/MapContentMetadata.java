// Stand-in for the library's content metadata that a cache keeps: values held by key in a map.
package com.google.android.exoplayer2.upstream.cache;

import java.util.HashMap;
import java.util.Map;

public final class MapContentMetadata implements ContentMetadata {
    private final Map<String, Object> values = new HashMap<>();

    /** Holds the content length unless it is -1 (unknown), and the redirected URI unless it is null. */
    public MapContentMetadata(long contentLength, String redirectedUri) {
        if (contentLength != -1) {
            values.put(KEY_CONTENT_LENGTH, contentLength);
        }
        if (redirectedUri != null) {
            values.put(KEY_REDIRECTED_URI, redirectedUri);
        }
    }

    @Override
    @SuppressWarnings("unchecked")
    public <T> T get(String key, T defaultValue) {
        return values.containsKey(key) ? (T) values.get(key) : defaultValue;
    }
}
