/*
 * Binds the sealed Java DataSpec class. The public constructor first allocates the Java object and
 * hands its local reference to the base wrapper, then runs the Java constructor with the URI's
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer2.Upstream {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/upstream/DataSpec", DoNotGenerateAcw=true)]
	public sealed partial class DataSpec : global::Java.Lang.Object {

		/// <summary>
		/// Used to wrap a DataSpec that already exists on the Java side.
		/// </summary>
		internal DataSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/net/Uri;)V", "")]
		public DataSpec (global::Android.Net.Uri uri) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("com/google/android/exoplayer2/upstream/DataSpec", "(Landroid/net/Uri;)V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// A null uri reaches the Java constructor as a null reference.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/net/Uri;)V", new JniArgumentValue ((uri == null) ? IntPtr.Zero : uri.Handle));
			global::System.GC.KeepAlive (uri);
		}
	}
}
