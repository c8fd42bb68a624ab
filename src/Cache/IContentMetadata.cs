/*
 * Binds Java's ContentMetadata interface with no members; the invoker class only lets a Java
 * instance, such as the one Host.CreateMetadata makes, be wrapped as IContentMetadata.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Exoplayer2.Upstream.Cache {

	[Register ("com/google/android/exoplayer2/upstream/cache/ContentMetadata", DoNotGenerateAcw=true)]
	public partial interface IContentMetadata {
	}

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/upstream/cache/ContentMetadata", DoNotGenerateAcw=true)]
	internal partial class IContentMetadataInvoker : global::Java.Lang.Object, IContentMetadata {
		public IContentMetadataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
