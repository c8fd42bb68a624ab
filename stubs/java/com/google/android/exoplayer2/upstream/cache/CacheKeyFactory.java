// Stand-in for the library's CacheKeyFactory: the key under which a DataSpec's data is cached.
package com.google.android.exoplayer2.upstream.cache;

import com.google.android.exoplayer2.upstream.DataSpec;

public interface CacheKeyFactory {
    /** The default key: the DataSpec's URI as a string. */
    CacheKeyFactory DEFAULT = dataSpec -> dataSpec.uri.toString();

    String buildCacheKey(DataSpec dataSpec);
}
