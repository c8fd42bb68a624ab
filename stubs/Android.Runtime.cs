// Stand-in for Mono.Android's Android.Runtime: the attribute, ownership flags and peer members that the
// bindings use. JNIEnv, in JNIEnv.cs, holds the Java VM.
using System;

namespace Android.Runtime {

	public sealed class RegisterAttribute : Attribute {

		public RegisterAttribute (string name) => Name = name;

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
		}

		/// <summary>The Java name: a class's JNI name, or a member's Java name.</summary>
		public string Name { get; }

		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>What a wrapper does with the JNI reference it is given.</summary>
	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}

	public class XAPeerMembers : global::Java.Interop.JniPeerMembers {

		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}
}
