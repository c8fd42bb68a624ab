// Stand-in for the library's FileDataSource: reads the local file at the path of the DataSpec's URI.
package com.google.android.exoplayer2.upstream;

import android.net.Uri;
import java.io.IOException;
import java.io.RandomAccessFile;

public final class FileDataSource extends BaseDataSource {
    private RandomAccessFile file;
    private Uri uri;

    public FileDataSource() {
        super(false);
    }

    @Override
    public long open(DataSpec dataSpec) throws IOException {
        transferInitializing(dataSpec);
        file = new RandomAccessFile(dataSpec.uri.getPath(), "r");
        uri = dataSpec.uri;
        transferStarted(dataSpec);
        return file.length();
    }

    @Override
    public int read(byte[] buffer, int offset, int length) throws IOException {
        int count = file.read(buffer, offset, length);
        if (count > 0) {
            bytesTransferred(count);
        }
        return count;
    }

    @Override
    public Uri getUri() {
        return uri;
    }

    @Override
    public void close() throws IOException {
        uri = null;
        if (file != null) {
            file.close();
            file = null;
            transferEnded();
        }
    }
}
