using System;
using Android.Runtime;
using Com.Google.Android.Exoplayer2.Upstream;
using Com.Google.Android.Exoplayer2.Upstream.Cache;
using Java.Interop;

/// <summary>The host's part: the Java objects that an app gets from the library, made through JNI.</summary>
public static class Host {

	public static BaseDataSource CreateFileDataSource ()
	{
		IntPtr handle = JNIEnv.StartCreateInstance ("com/google/android/exoplayer2/upstream/FileDataSource", "()V");
		JNIEnv.FinishCreateInstance (handle, "()V");
		return Java.Lang.Object.GetObject<BaseDataSource> (handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>Holds the content length unless -1, the redirected URI unless null.</summary>
	public static IContentMetadata CreateMetadata (long contentLength, string? redirectedUri)
	{
		const string signature = "(JLjava/lang/String;)V";
		IntPtr native_redirectedUri = JNIEnv.NewString (redirectedUri);
		IntPtr handle = JNIEnv.StartCreateInstance ("com/google/android/exoplayer2/upstream/cache/MapContentMetadata", signature);
		JNIEnv.FinishCreateInstance (handle, signature, new JniArgumentValue (contentLength), new JniArgumentValue (native_redirectedUri));
		JNIEnv.DeleteLocalRef (native_redirectedUri);
		return Java.Lang.Object.GetObject<IContentMetadata> (handle, JniHandleOwnership.TransferLocalRef);
	}
}
