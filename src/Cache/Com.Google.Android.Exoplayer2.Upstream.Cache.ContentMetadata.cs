/*
 * Gives .NET the Java class's metadata key names and two static helpers that read content length
 * and redirected URI from an IContentMetadata. The key strings are compile-time constants, so
 * their values are copied into calling code. Each helper puts its argument into a one-slot JNI
 * argument array and calls the Java static method by name and signature through the shared peer
 * members. It then keeps the managed argument alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Google.Android.Exoplayer2.Upstream.Cache {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='ContentMetadata']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/upstream/cache/ContentMetadata", DoNotGenerateAcw=true)]
	[System.Obsolete ("Use the 'Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata' type. This class will be removed in a future release.")]
	public abstract class ContentMetadata : global::Java.Lang.Object {
		/// <summary>
		/// Both static helpers share these peer members, which resolve method IDs against the Java
		/// class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/upstream/cache/ContentMetadata", typeof (ContentMetadata));
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='ContentMetadata']/field[@name='KEY_CONTENT_LENGTH']"
		[global::Android.Runtime.Register ("KEY_CONTENT_LENGTH")]
		[System.Obsolete ("Use 'Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata.KeyContentLength'. This class will be removed in a future release.")]
		public const string KeyContentLength = "exo_len";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='ContentMetadata']/field[@name='KEY_CUSTOM_PREFIX']"
		[global::Android.Runtime.Register ("KEY_CUSTOM_PREFIX")]
		[System.Obsolete ("Use 'Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata.KeyCustomPrefix'. This class will be removed in a future release.")]
		public const string KeyCustomPrefix = "custom_";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='ContentMetadata']/field[@name='KEY_REDIRECTED_URI']"
		[global::Android.Runtime.Register ("KEY_REDIRECTED_URI")]
		[System.Obsolete ("Use 'Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata.KeyRedirectedUri'. This class will be removed in a future release.")]
		public const string KeyRedirectedUri = "exo_redir";
		/// <summary>
		/// The internal constructor means code outside this assembly cannot instantiate or subclass
		/// the type.
		/// </summary>
		internal ContentMetadata () {}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='ContentMetadata']/method[@name='getContentLength' and count(parameter)=1 and parameter[1][@type='com.google.android.exoplayer2.upstream.cache.ContentMetadata']]"
		[global::Android.Runtime.Register ("getContentLength", "(Lcom/google/android/exoplayer2/upstream/cache/ContentMetadata;)J", "")]
		[System.Obsolete ("Use 'Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata.GetContentLength'. This class will be removed in a future release.")]
		public static unsafe long GetContentLength (global::Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata contentMetadata)
		{
			try {
				// The argument array sits on the stack for the length of this call, so no heap
				// allocation or pinning is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is passed to Java as a null reference (IntPtr.Zero). A non-null
				// value must be a Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((contentMetadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentMetadata).Handle);
				// The signature string must match the Java declaration exactly. Its trailing J
				// marks a long return value, which is passed back unchanged.
				return _members.StaticMethods.InvokeInt64Method ("getContentLength.(Lcom/google/android/exoplayer2/upstream/cache/ContentMetadata;)J", __args);
			} finally {
				// Keeps the wrapper reachable until the native call finishes, so its handle cannot
				// be finalized while Java still uses it.
				if (contentMetadata is Java.Lang.Object __jlo_contentMetadata)
					GC.KeepAlive (__jlo_contentMetadata);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='ContentMetadata']/method[@name='getRedirectedUri' and count(parameter)=1 and parameter[1][@type='com.google.android.exoplayer2.upstream.cache.ContentMetadata']]"
		[global::Android.Runtime.Register ("getRedirectedUri", "(Lcom/google/android/exoplayer2/upstream/cache/ContentMetadata;)Landroid/net/Uri;", "")]
		[System.Obsolete ("Use 'Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata.GetRedirectedUri'. This class will be removed in a future release.")]
		public static unsafe global::Android.Net.Uri? GetRedirectedUri (global::Com.Google.Android.Exoplayer2.Upstream.Cache.IContentMetadata contentMetadata)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((contentMetadata == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contentMetadata).Handle);
				// The result is a JNI local reference to an android.net.Uri, and it may be null.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getRedirectedUri.(Lcom/google/android/exoplayer2/upstream/cache/ContentMetadata;)Landroid/net/Uri;", __args);
				// TransferLocalRef hands that local reference to the managed Uri wrapper. A null
				// handle yields a null result.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This is the same keep-alive as in GetContentLength: the argument's handle must
				// outlive the native call.
				if (contentMetadata is Java.Lang.Object __jlo_contentMetadata)
					GC.KeepAlive (__jlo_contentMetadata);
			}
		}
		
	}
}
