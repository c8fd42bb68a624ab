// Stand-in for the Java half of the bindings' ITransferListenerImplementor, which the Android build
// would generate: each callback goes to the managed peer.
package mono.com.google.android.exoplayer2.upstream;

import com.google.android.exoplayer2.upstream.DataSource;
import com.google.android.exoplayer2.upstream.DataSpec;
import com.google.android.exoplayer2.upstream.TransferListener;
import mono.android.Runtime;

public class TransferListenerImplementor implements TransferListener {
    public TransferListenerImplementor() {
    }

    @Override
    public void onTransferInitializing(DataSource source, DataSpec dataSpec, boolean isNetwork) {
        Runtime.invoke(this, "onTransferInitializing", source, dataSpec, isNetwork);
    }

    @Override
    public void onTransferStart(DataSource source, DataSpec dataSpec, boolean isNetwork) {
        Runtime.invoke(this, "onTransferStart", source, dataSpec, isNetwork);
    }

    @Override
    public void onBytesTransferred(DataSource source, DataSpec dataSpec, boolean isNetwork, int bytesTransferred) {
        Runtime.invoke(this, "onBytesTransferred", source, dataSpec, isNetwork, bytesTransferred);
    }

    @Override
    public void onTransferEnd(DataSource source, DataSpec dataSpec, boolean isNetwork) {
        Runtime.invoke(this, "onTransferEnd", source, dataSpec, isNetwork);
    }
}
