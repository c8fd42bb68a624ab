/*
 * Bridges transfer callbacks from a Java listener interface to .NET event handlers. Four EventArgs
 * classes each capture the arguments of one callback: the data source, the DataSpec, the network
 * flag and, for the bytes case, a count. ITransferListenerImplementor is registered as a Java
 * peer. When one of its four interface methods runs, it reads the matching handler field, wraps
 * the arguments in the matching EventArgs and invokes the handler with the sender given at
 * construction. Handlers are public fields that callers assign after construction, and __IsEmpty
 * reports whether all four are still null.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Google.Android.Exoplayer2.Upstream
{
	/// <summary>
	/// Holds the arguments of one bytes-transferred callback; its fields are assigned only by the
	/// constructor and exposed through getter-only properties.
	/// </summary>
	public class BytesTransferredEventArgs : global::System.EventArgs
	{

		public BytesTransferredEventArgs (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork, int bytesTransferred)
		{
			this.source = source;
			this.dataSpec = dataSpec;
			this.isNetwork = isNetwork;
			this.bytesTransferred = bytesTransferred;
		}

		global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source;
		public global::Com.Google.Android.Exoplayer2.Upstream.IDataSource Source {
			get { return source; }
		}

		global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec;
		public global::Com.Google.Android.Exoplayer2.Upstream.DataSpec DataSpec {
			get { return dataSpec; }
		}

		bool isNetwork;
		public bool IsNetwork {
			get { return isNetwork; }
		}

		/// <summary>
		/// The count handed to the callback for this one notification, stored as given with no
		/// check on sign or range.
		/// </summary>
		int bytesTransferred;
		public int BytesTransferred {
			get { return bytesTransferred; }
		}
	}

	/// <summary>
	/// Same layout as BytesTransferredEventArgs without the byte count;
	/// TransferInitializingEventArgs and TransferStartEventArgs below repeat it for their own
	/// callbacks.
	/// </summary>
	public class TransferEndEventArgs : global::System.EventArgs
	{

		public TransferEndEventArgs (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork)
		{
			this.source = source;
			this.dataSpec = dataSpec;
			this.isNetwork = isNetwork;
		}

		global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source;
		public global::Com.Google.Android.Exoplayer2.Upstream.IDataSource Source {
			get { return source; }
		}

		global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec;
		public global::Com.Google.Android.Exoplayer2.Upstream.DataSpec DataSpec {
			get { return dataSpec; }
		}

		bool isNetwork;
		public bool IsNetwork {
			get { return isNetwork; }
		}
	}

	public class TransferInitializingEventArgs : global::System.EventArgs
	{

		public TransferInitializingEventArgs (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork)
		{
			this.source = source;
			this.dataSpec = dataSpec;
			this.isNetwork = isNetwork;
		}

		global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source;
		public global::Com.Google.Android.Exoplayer2.Upstream.IDataSource Source {
			get { return source; }
		}

		global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec;
		public global::Com.Google.Android.Exoplayer2.Upstream.DataSpec DataSpec {
			get { return dataSpec; }
		}

		bool isNetwork;
		public bool IsNetwork {
			get { return isNetwork; }
		}
	}

	public class TransferStartEventArgs : global::System.EventArgs
	{

		public TransferStartEventArgs (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork)
		{
			this.source = source;
			this.dataSpec = dataSpec;
			this.isNetwork = isNetwork;
		}

		global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source;
		public global::Com.Google.Android.Exoplayer2.Upstream.IDataSource Source {
			get { return source; }
		}

		global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec;
		public global::Com.Google.Android.Exoplayer2.Upstream.DataSpec DataSpec {
			get { return dataSpec; }
		}

		bool isNetwork;
		public bool IsNetwork {
			get { return isNetwork; }
		}
	}

	/// <summary>
	/// The Java class name here must match the one used in StartCreateInstance, or the
	/// peer cannot be created.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/google/android/exoplayer2/upstream/TransferListenerImplementor")]
	internal sealed class ITransferListenerImplementor : global::Java.Lang.Object, global::Com.Google.Android.Exoplayer2.Upstream.ITransferListener
	{

		/// <summary>
		/// Passed as the first argument of each handler invocation in place of this implementor, so
		/// subscribers see the caller-chosen sender; it may be null and is forwarded unchanged.
		/// </summary>
		object sender;

		/// <summary>
		/// Creates the Java object through the registered class with its no-argument constructor;
		/// TransferLocalRef hands the local JNI reference over to this wrapper.
		/// </summary>
		public ITransferListenerImplementor (object sender) :
			base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/exoplayer2/upstream/TransferListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			// Completes the Java-side construction begun by StartCreateInstance with the same
			// "()V" signature; the Java constructor runs only in this call.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}

		#region IOnBytesTransferredListenerInvoker

		public void OnBytesTransferred (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork, int bytesTransferred)
		{
			// Copying the field to a local before the null check means a handler cleared by
			// another thread between the check and the call cannot cause a null dereference,
			// because the snapshot is what gets invoked; the other three callbacks follow the same
			// pattern.
			EventHandler<BytesTransferredEventArgs> __h = OnBytesTransferredHandler;
			if (__h != null)
				__h (sender, new BytesTransferredEventArgs (source, dataSpec, isNetwork, bytesTransferred));
		}
		#endregion
		/// <summary>
		/// A public field rather than an event, so callers assign or combine delegates directly;
		/// while it is null, OnBytesTransferred does nothing and the Java callback has no .NET
		/// effect.
		/// </summary>
		public System.EventHandler<BytesTransferredEventArgs> OnBytesTransferredHandler;

		#region IOnTransferEndListenerInvoker

		/// <summary>
		/// Dispatches like OnBytesTransferred without a byte count; a new TransferEndEventArgs is
		/// allocated only when a handler is set.
		/// </summary>
		public void OnTransferEnd (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork)
		{
			EventHandler<TransferEndEventArgs> __h = OnTransferEndHandler;
			if (__h != null)
				__h (sender, new TransferEndEventArgs (source, dataSpec, isNetwork));
		}
		#endregion
		public System.EventHandler<TransferEndEventArgs> OnTransferEndHandler;

		#region IOnTransferInitializingListenerInvoker

		/// <summary>
		/// Same dispatch for the initializing callback, building TransferInitializingEventArgs only
		/// when its handler is set.
		/// </summary>
		public void OnTransferInitializing (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork)
		{
			EventHandler<TransferInitializingEventArgs> __h = OnTransferInitializingHandler;
			if (__h != null)
				__h (sender, new TransferInitializingEventArgs (source, dataSpec, isNetwork));
		}
		#endregion
		public System.EventHandler<TransferInitializingEventArgs> OnTransferInitializingHandler;

		#region IOnTransferStartListenerInvoker

		/// <summary>
		/// Same dispatch for the start callback, building TransferStartEventArgs only when its
		/// handler is set.
		/// </summary>
		public void OnTransferStart (global::Com.Google.Android.Exoplayer2.Upstream.IDataSource source, global::Com.Google.Android.Exoplayer2.Upstream.DataSpec dataSpec, bool isNetwork)
		{
			EventHandler<TransferStartEventArgs> __h = OnTransferStartHandler;
			if (__h != null)
				__h (sender, new TransferStartEventArgs (source, dataSpec, isNetwork));
		}
		#endregion
		public System.EventHandler<TransferStartEventArgs> OnTransferStartHandler;
		/// <summary>
		/// Returns true only when none of the four handler fields is set. For example, it is true
		/// right after construction and false once OnTransferStartHandler alone is assigned. value
		/// must be non-null because its fields are read directly.
		/// </summary>
		internal static bool __IsEmpty (ITransferListenerImplementor value)
		{
			return value.OnBytesTransferredHandler == null && value.OnTransferEndHandler == null && value.OnTransferInitializingHandler == null && value.OnTransferStartHandler == null;
		}
	}
}
#pragma warning restore 1591
