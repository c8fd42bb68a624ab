// Stand-in for the library's ContentMetadata: values kept for cached content, by key.
package com.google.android.exoplayer2.upstream.cache;

import android.net.Uri;

public interface ContentMetadata {
    String KEY_CUSTOM_PREFIX = "custom_";
    String KEY_REDIRECTED_URI = "exo_redir";
    String KEY_CONTENT_LENGTH = "exo_len";

    /** The value held under key, or defaultValue when there is none. */
    <T> T get(String key, T defaultValue);

    static long getContentLength(ContentMetadata contentMetadata) {
        return contentMetadata.get(KEY_CONTENT_LENGTH, -1L);
    }

    static Uri getRedirectedUri(ContentMetadata contentMetadata) {
        String redirectedUri = contentMetadata.get(KEY_REDIRECTED_URI, null);
        return redirectedUri == null ? null : Uri.parse(redirectedUri);
    }
}
