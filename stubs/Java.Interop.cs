// Stand-in for Java.Interop: peer members that look up Java classes, methods and fields by the
// "name.signature" strings that the bindings pass and call them through JNIEnv; and EventHelper.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {

	/// <summary>A JNI reference as a call returns it; the caller owns it.</summary>
	public readonly struct JniObjectReference {

		public JniObjectReference (IntPtr handle) => Handle = handle;

		public IntPtr Handle { get; }
	}

	/// <summary>A JNI jvalue: a union of the argument types.</summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue {
		/// <summary>
		/// This stub can store only int, long and reference values, whereas Java.Interop's
		/// JniArgumentValue also has constructors for bool, sbyte, char, short, float and double.
		/// </summary>
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (int value) : this () => i = value;

		public JniArgumentValue (long value) : this () => j = value;

		public JniArgumentValue (IntPtr value) : this () => l = value;
	}

	/// <summary>A Java class, held by a global reference.</summary>
	public sealed class JniType {

		internal JniType (string name) => PeerReference = new JniObjectReference (JNIEnv.NewGlobalRef (JNIEnv.FindClass (name)));

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		readonly Lazy<JniType> jniPeerType;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			// The class is looked up on first use, after the VM has started.
			jniPeerType = new Lazy<JniType> (() => new JniType (jniPeerTypeName));
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
			StaticFields = new JniStaticFields (this);
		}

		public JniType JniPeerType => jniPeerType.Value;

		public Type ManagedPeerType { get; }

		public JniInstanceMethods InstanceMethods { get; }

		public JniStaticMethods StaticMethods { get; }

		public JniStaticFields StaticFields { get; }

		/// <summary>
		/// This stub looks up the method or field ID again on every call, whereas Java.Interop
		/// caches each ID by its encoded member string.
		/// </summary>
		IntPtr Id (int getId, string encodedMember) => JNIEnv.GetMemberId (getId, JniPeerType.PeerReference.Handle, encodedMember);

		public sealed unsafe class JniInstanceMethods {
			readonly JniPeerMembers m;

			internal JniInstanceMethods (JniPeerMembers members) => m = members;

			public void InvokeAbstractVoidMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
				JNIEnv.CallVoid (JNIEnv.CallVoidMethodA, self.Handle, m.Id (JNIEnv.GetMethodID, encodedMember), parameters);

			/// <summary>
			/// This stub always makes a virtual call, whereas Java.Interop switches to a nonvirtual
			/// call when self's managed type is not the declaring peer type, so that a base call
			/// reaches the Java base method.
			/// </summary>
			public void InvokeVirtualVoidMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
				InvokeAbstractVoidMethod (encodedMember, self, parameters);

			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
				new JniObjectReference (JNIEnv.CallObject (JNIEnv.CallObjectMethodA, self.Handle, m.Id (JNIEnv.GetMethodID, encodedMember), parameters));

			public long InvokeAbstractInt64Method (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
				JNIEnv.CallLong (JNIEnv.CallLongMethodA, self.Handle, m.Id (JNIEnv.GetMethodID, encodedMember), parameters);

			public int InvokeAbstractInt32Method (string encodedMember, global::Java.Lang.Object self, JniArgumentValue* parameters) =>
				JNIEnv.CallInt (JNIEnv.CallIntMethodA, self.Handle, m.Id (JNIEnv.GetMethodID, encodedMember), parameters);
		}

		public sealed unsafe class JniStaticMethods {
			readonly JniPeerMembers m;

			internal JniStaticMethods (JniPeerMembers members) => m = members;

			public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) =>
				new JniObjectReference (JNIEnv.CallObject (JNIEnv.CallStaticObjectMethodA, m.JniPeerType.PeerReference.Handle, m.Id (JNIEnv.GetStaticMethodID, encodedMember), parameters));

			public long InvokeInt64Method (string encodedMember, JniArgumentValue* parameters) =>
				JNIEnv.CallLong (JNIEnv.CallStaticLongMethodA, m.JniPeerType.PeerReference.Handle, m.Id (JNIEnv.GetStaticMethodID, encodedMember), parameters);
		}

		public sealed class JniStaticFields {
			readonly JniPeerMembers m;

			internal JniStaticFields (JniPeerMembers members) => m = members;

			public JniObjectReference GetObjectValue (string encodedMember) =>
				new JniObjectReference (JNIEnv.GetStaticObjectField (m.JniPeerType.PeerReference.Handle, m.Id (JNIEnv.GetStaticFieldID, encodedMember)));
		}
	}

	/// <summary>Joins C# events to a Java add-listener method through one implementor per event source.</summary>
	public static class EventHelper {

		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : global::Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : global::Java.Lang.Object, TInterface
		{
			if (implementor?.Target is not TImplementor impl)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}
}
