// Stand-in for the library's DataSource interface: what the bindings call of it.
package com.google.android.exoplayer2.upstream;

import android.net.Uri;
import java.io.IOException;

public interface DataSource {
    long open(DataSpec dataSpec) throws IOException;

    /** The count read, or -1 at the end of the data. */
    int read(byte[] buffer, int offset, int length) throws IOException;

    Uri getUri();

    void close() throws IOException;

    void addTransferListener(TransferListener transferListener);
}
