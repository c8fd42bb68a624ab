using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Upstream {

	[Register ("com/google/android/exoplayer2/upstream/DataSource", DoNotGenerateAcw=true)]
	public partial interface IDataSource {
	}
}
