/*
 * Binds Java's abstract BaseDataSource class: the open, read, close and getUri members stay
 * abstract and are tied by [Register] to their Java names and JNI signatures, while
 * addTransferListener is called through JNI by its "name.signature" key. The four C# events share
 * one Java TransferListener implementor per source. The first subscription creates that
 * implementor and registers it with addTransferListener, and later subscriptions only add
 * delegates to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Android.Exoplayer2.Upstream {

	[global::Android.Runtime.Register ("com/google/android/exoplayer2/upstream/BaseDataSource", DoNotGenerateAcw=true)]
	public abstract partial class BaseDataSource : global::Java.Lang.Object, IDataSource {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/exoplayer2/upstream/BaseDataSource", typeof (BaseDataSource));

		/// <summary>
		/// Wraps an existing Java object from its JNI reference; the ownership flag tells the base
		/// wrapper whether it takes over a local reference, as TransferLocalRef does in Host.
		/// </summary>
		protected BaseDataSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract global::Android.Net.Uri Uri {
			[Register ("getUri", "()Landroid/net/Uri;", "GetGetUriHandler")] get;
		}

		[Register ("addTransferListener", "(Lcom/google/android/exoplayer2/upstream/TransferListener;)V", "GetAddTransferListener_Lcom_google_android_exoplayer2_upstream_TransferListener_Handler")]
		public virtual unsafe void AddTransferListener (ITransferListener transferListener)
		{
			const string __id = "addTransferListener.(Lcom/google/android/exoplayer2/upstream/TransferListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener passes a null Java reference; any other listener must be a
				// Java.Lang.Object subclass, or the cast throws InvalidCastException before the
				// call is made.
				__args [0] = new JniArgumentValue ((transferListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transferListener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed listener, and so the Java reference its handle holds, alive
				// until the JNI call has returned.
				global::System.GC.KeepAlive (transferListener);
			}
		}

		[Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();

		[Register ("open", "(Lcom/google/android/exoplayer2/upstream/DataSpec;)J", "GetOpen_Lcom_google_android_exoplayer2_upstream_DataSpec_Handler")]
		public abstract long Open (DataSpec dataSpec);

		[Register ("read", "([BII)I", "GetRead_arrayBIIHandler")]
		public abstract int Read (byte[] buffer, int offset, int length);

#region "Event implementation for Com.Google.Android.Exoplayer2.Upstream.ITransferListener"
		/// <summary>
		/// Null until the first subscription; because the reference is weak, this source does not
		/// on its own keep the implementor alive.
		/// </summary>
		WeakReference? weak_implementor_AddTransferListener;

		ITransferListenerImplementor __CreateITransferListenerImplementor ()
		{
			return new ITransferListenerImplementor (this);
		}

		// The first handler creates the one implementor for this source and hands it to AddTransferListener.
		void __AddTransferListenerHandler (Action<ITransferListenerImplementor> add)
		{
			EventHelper.AddEventHandler<ITransferListener, ITransferListenerImplementor> (ref weak_implementor_AddTransferListener, __CreateITransferListenerImplementor, AddTransferListener, add);
		}

		// The Java side has no remove method, so emptying the implementor throws.
		void __RemoveTransferListenerHandler (Action<ITransferListenerImplementor> remove)
		{
			// The delegate is removed before the empty check, so when the last one goes it is
			// already gone by the time NotSupportedException is thrown, and the weak reference
			// stays set.
			EventHelper.RemoveEventHandler<ITransferListener, ITransferListenerImplementor> (ref weak_implementor_AddTransferListener, ITransferListenerImplementor.__IsEmpty,
					__v => { throw new NotSupportedException ("Cannot unregister from ITransferListener.AddTransferListener"); }, remove);
		}

		/// <summary>
		/// Subscribing TransferStart after BytesTransferred reuses the implementor made for the
		/// first event, so no second addTransferListener call happens while that implementor is
		/// alive.
		/// </summary>
		public event EventHandler<BytesTransferredEventArgs> BytesTransferred {
			add { __AddTransferListenerHandler (__h => __h.OnBytesTransferredHandler += value); }
			remove { __RemoveTransferListenerHandler (__h => __h.OnBytesTransferredHandler -= value); }
		}

		public event EventHandler<TransferEndEventArgs> TransferEnd {
			add { __AddTransferListenerHandler (__h => __h.OnTransferEndHandler += value); }
			remove { __RemoveTransferListenerHandler (__h => __h.OnTransferEndHandler -= value); }
		}

		public event EventHandler<TransferInitializingEventArgs> TransferInitializing {
			add { __AddTransferListenerHandler (__h => __h.OnTransferInitializingHandler += value); }
			remove { __RemoveTransferListenerHandler (__h => __h.OnTransferInitializingHandler -= value); }
		}

		public event EventHandler<TransferStartEventArgs> TransferStart {
			add { __AddTransferListenerHandler (__h => __h.OnTransferStartHandler += value); }
			remove { __RemoveTransferListenerHandler (__h => __h.OnTransferStartHandler -= value); }
		}
#endregion
	}
}
