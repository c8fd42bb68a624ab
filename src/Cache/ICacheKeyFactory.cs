/*
 * Binds Java's CacheKeyFactory interface. C# code calls BuildCacheKey on the interface; a Java
 * object of that type handed to C# is wrapped by ICacheKeyFactoryInvoker, which forwards the call
 * through JNI and turns the returned Java string into a C# string.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer2.Upstream.Cache {

	[Register ("com/google/android/exoplayer2/upstream/cache/CacheKeyFactory", DoNotGenerateAcw=true)]
	public partial interface ICacheKeyFactory {

		[Register ("buildCacheKey", "(Lcom/google/android/exoplayer2/upstream/DataSpec;)Ljava/lang/String;", "GetBuildCacheKey_Lcom_google_android_exoplayer2_upstream_DataSpec_Handler")]
		string BuildCacheKey (DataSpec dataSpec);
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/upstream/cache/CacheKeyFactory", DoNotGenerateAcw=true)]
	internal partial class ICacheKeyFactoryInvoker : global::Java.Lang.Object, ICacheKeyFactory {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/upstream/cache/CacheKeyFactory", typeof (ICacheKeyFactoryInvoker));

		public ICacheKeyFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public unsafe string BuildCacheKey (DataSpec dataSpec)
		{
			const string __id = "buildCacheKey.(Lcom/google/android/exoplayer2/upstream/DataSpec;)Ljava/lang/String;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null DataSpec is passed as a null Java reference rather than rejected here.
				__args [0] = new JniArgumentValue ((dataSpec == null) ? IntPtr.Zero : dataSpec.Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The call returns a local reference; GetString copies the text and then frees
				// that reference, and a null Java result gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (dataSpec);
			}
		}
	}
}
