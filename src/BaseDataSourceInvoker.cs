/*
 * Wraps a Java object of the abstract class BaseDataSource so that managed code can call it. Each
 * override forwards its call through JNI to the Java method with the same name and signature,
 * using the shared member table. Arguments are turned into JNI values before the call, and results
 * are turned back into managed values after it.
 */
using System;

namespace Com.Google.Android.Exoplayer2.Upstream {
	[global::Android.Runtime.RegisterAttribute ("com/google/android/exoplayer2/upstream/BaseDataSource", DoNotGenerateAcw=true)]
	internal class BaseDataSourceInvoker : BaseDataSource {
		/// <summary>
		/// Wraps a Java instance that already exists, and the transfer value says who owns the
		/// reference in the handle.
		/// </summary>
		public BaseDataSourceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// One table shared by all instances, keyed by the Java class name; every call below looks
		/// up its method here by name and signature.
		/// </summary>
		static readonly  Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/google/android/exoplayer2/upstream/BaseDataSource", typeof (BaseDataSourceInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			// The method is invoked as abstract, so the Java object's own override of close runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("close.()V", this, null);
		}

		public override unsafe global::Android.Net.Uri Uri {
			[global::Android.Runtime.Register ("getUri", "()Landroid/net/Uri;", "GetGetUriHandler")]
			get {
				const string __id = "getUri.()Landroid/net/Uri;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// The local reference that comes back is handed to the wrapper, which takes
					// ownership of it.
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("open", "(Lcom/google/android/exoplayer2/upstream/DataSpec;)J", "GetOpen_Lcom_google_android_exoplayer2_upstream_DataSpec_Handler")]
		public override unsafe long Open (global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec)
		{
			const string __id = "open.(Lcom/google/android/exoplayer2/upstream/DataSpec;)J";
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null DataSpec is sent to Java as a zero handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((dataSpec == null) ? IntPtr.Zero : dataSpec.Handle);
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
			} finally {
				// Keeps dataSpec reachable until the call has returned, so that its handle stays
				// valid while Java uses it.
				global::System.GC.KeepAlive (dataSpec);
			}
		}

		[global::Android.Runtime.Register ("read", "([BII)I", "GetRead_arrayBIIHandler")]
		public override unsafe int Read (byte[] buffer, int offset, int length)
		{
			const string __id = "read.([BII)I";

			// Java works on a new Java array copied from buffer, not on the managed array itself.
			IntPtr native_buffer = global::Android.Runtime.JNIEnv.NewArray (buffer);
			try {
				var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_buffer);
				__args [1] = new global::Java.Interop.JniArgumentValue (offset);
				__args [2] = new global::Java.Interop.JniArgumentValue (length);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				if (buffer != null) {
					// Copies whatever Java wrote back into the managed buffer, then frees the
					// local reference to the Java array.
					global::Android.Runtime.JNIEnv.CopyArray (native_buffer, buffer);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_buffer);
				}

				global::System.GC.KeepAlive (buffer);
			}
		}

	}
}
