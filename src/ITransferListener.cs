/*
 * Declares the four callbacks of Java's TransferListener, each tied by [Register] to its Java name
 * and JNI signature. BaseDataSource's events reach these callbacks through the one implementor it
 * registers with addTransferListener.
 */
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Upstream {

	[Register ("com/google/android/exoplayer2/upstream/TransferListener", DoNotGenerateAcw=true)]
	public partial interface ITransferListener {

		[Register ("onBytesTransferred", "(Lcom/google/android/exoplayer2/upstream/DataSource;Lcom/google/android/exoplayer2/upstream/DataSpec;ZI)V", "")]
		void OnBytesTransferred (IDataSource source, DataSpec dataSpec, bool isNetwork, int bytesTransferred);

		[Register ("onTransferEnd", "(Lcom/google/android/exoplayer2/upstream/DataSource;Lcom/google/android/exoplayer2/upstream/DataSpec;Z)V", "")]
		void OnTransferEnd (IDataSource source, DataSpec dataSpec, bool isNetwork);

		[Register ("onTransferInitializing", "(Lcom/google/android/exoplayer2/upstream/DataSource;Lcom/google/android/exoplayer2/upstream/DataSpec;Z)V", "")]
		void OnTransferInitializing (IDataSource source, DataSpec dataSpec, bool isNetwork);

		[Register ("onTransferStart", "(Lcom/google/android/exoplayer2/upstream/DataSource;Lcom/google/android/exoplayer2/upstream/DataSpec;Z)V", "")]
		void OnTransferStart (IDataSource source, DataSpec dataSpec, bool isNetwork);
	}
}
