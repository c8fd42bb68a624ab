// Stand-in for Mono.Android's Android.Net.Uri, over the Java stand-in android.net.Uri.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Net {

	/// <summary>
	/// Concrete in this stub, unlike Mono.Android's abstract Uri.
	/// </summary>
	[Register ("android/net/Uri", DoNotGenerateAcw=true)]
	public class Uri : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/net/Uri", typeof (Uri));

		internal Uri (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("parse", "(Ljava/lang/String;)Landroid/net/Uri;", "")]
		public static unsafe Uri Parse (string uriString)
		{
			IntPtr native_uriString = JNIEnv.NewString (uriString);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uriString);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("parse.(Ljava/lang/String;)Landroid/net/Uri;", __args);
				return GetObject<Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_uriString);
			}
		}
	}
}
