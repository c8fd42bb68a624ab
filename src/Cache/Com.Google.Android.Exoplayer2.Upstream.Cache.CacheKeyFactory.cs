/*
 * Exposes the Java class's static DEFAULT field to .NET as an ICacheKeyFactory. The Default getter
 * reads that field through the JNI peer members registered for the Java class, then wraps the
 * returned local reference in a managed object.
 */
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Google.Android.Exoplayer2.Upstream.Cache {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='CacheKeyFactory']"
	[global::Android.Runtime.Register ("com/google/android/exoplayer2/upstream/cache/CacheKeyFactory", DoNotGenerateAcw=true)]
	[System.Obsolete ("Use the 'Com.Google.Android.Exoplayer2.Upstream.Cache.ICacheKeyFactory' type. This class will be removed in a future release.")]
	public abstract class CacheKeyFactory : global::Java.Lang.Object {
		
		/// <summary>
		/// Binds JNI lookups to the named Java class, so the static field access in Default
		/// resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/upstream/cache/CacheKeyFactory", typeof (CacheKeyFactory));
		/// <summary>
		/// Only code inside this assembly can construct or subclass this type.
		/// </summary>
		internal CacheKeyFactory () {}
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.android.exoplayer2.upstream.cache']/class[@name='CacheKeyFactory']/field[@name='DEFAULT']"
		[global::Android.Runtime.Register ("DEFAULT")]
		[System.Obsolete ("Use 'Com.Google.Android.Exoplayer2.Upstream.Cache.ICacheKeyFactory.Default'. This class will be removed in a future release.")]
		public static global::Com.Google.Android.Exoplayer2.Upstream.Cache.ICacheKeyFactory? Default {
			get {
				const string __id = "DEFAULT.Lcom/google/android/exoplayer2/upstream/cache/CacheKeyFactory;";
				// GetObject takes ownership of the local reference. The field is read from Java on
				// every get, since nothing is cached on the managed side.
				return global::Java.Lang.Object.GetObject<Com.Google.Android.Exoplayer2.Upstream.Cache.ICacheKeyFactory> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
	}
}
