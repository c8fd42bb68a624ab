// Stand-in for Mono.Android's Java.Lang.Object and Java.Lang.Throwable: managed peers of Java objects,
// found again by the Java object's identity.
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>Every peer, kept alive (with its global reference) while Java may still hand its object back.</summary>
		static readonly List<Object> peers = new List<Object> ();

		/// <summary>No Java peer: this stand-in makes no Java classes for C# types.</summary>
		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return;
			Handle = JNIEnv.NewGlobalRef (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (handle);
			lock (peers)
				peers.Add (this);
		}

		public IntPtr Handle { get; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		public override string ToString () => JNIEnv.GetString (JNIEnv.CallToString (Handle), JniHandleOwnership.TransferLocalRef);

		/// <summary>
		/// The managed peer that the Java object already has, or a new wrapper of type T; an abstract
		/// class or interface is wrapped by its Invoker class (BaseDataSource: BaseDataSourceInvoker).
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class => (T) GetObject (handle, transfer, typeof (T));

		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			Object peer;
			lock (peers)
				peer = peers.Find (p => JNIEnv.IsSameObject (p.Handle, handle));
			if (peer != null) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return peer;
			}
			if (type.IsAbstract || type.IsInterface)
				type = type.Assembly.GetType (type.FullName + "Invoker", true);
			return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}
	}

	/// <summary>A Java exception, carrying its toString () text.</summary>
	public class Throwable : Exception {

		public Throwable (string message) : base (message) {}
	}
}
