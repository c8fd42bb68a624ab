// Stand-in for Mono.Android's Android.Runtime.JNIEnv and the device's Java VM: Debian's OpenJDK
// (libjvm.so) is loaded in-process and created once, on first use; each calling thread is attached,
// and the JNIEnv function table is called by the indexes that the JDK's include/jni.h gives.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Java.Interop;

namespace Android.Runtime {

	public static unsafe class JNIEnv {

		struct JavaVMOption {
			public IntPtr optionString, extraInfo;
		}

		struct JavaVMInitArgs {
			public int version, nOptions;
			public JavaVMOption* options;
			public byte ignoreUnrecognized;
		}

		struct JNINativeMethod {
			public IntPtr name, signature, fnPtr;
		}

		internal const int GetMethodID = 33, GetStaticMethodID = 113, GetStaticFieldID = 144;
		internal const int CallObjectMethodA = 36, CallIntMethodA = 51, CallLongMethodA = 54, CallVoidMethodA = 63;
		internal const int CallStaticObjectMethodA = 116, CallStaticLongMethodA = 134;

		static readonly Lazy<IntPtr> vm = new Lazy<IntPtr> (CreateJavaVM);
		[ThreadStatic] static IntPtr env;

		/// <summary>This thread's JNIEnv; AttachCurrentThread the first time.</summary>
		static IntPtr Env {
			get {
				if (env == IntPtr.Zero) {
					IntPtr javaVM = vm.Value, e;
					if (env == IntPtr.Zero && ((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) javaVM) [4]) (javaVM, &e, IntPtr.Zero) == 0)
						env = e;
				}
				return env;
			}
		}

		static IntPtr Fn (int index) => (*(IntPtr**) Env) [index];

		/// <summary>
		/// Mono.Android creates no VM, because it runs in an Android process that already has one;
		/// this stub starts a desktop JVM with the stub jar as its class path and registers Invoke
		/// as mono.android.Runtime.invoke.
		/// </summary>
		static IntPtr CreateJavaVM ()
		{
			IntPtr libjvm = NativeLibrary.Load (FindLibJvm ());
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>) NativeLibrary.GetExport (libjvm, "JNI_CreateJavaVM");
			var option = new JavaVMOption { optionString = Marshal.StringToCoTaskMemUTF8 ("-Djava.class.path=" + Path.Combine (AppContext.BaseDirectory, "java-stubs.jar")) };
			var args = new JavaVMInitArgs { version = 0x00010008, nOptions = 1, options = &option };
			IntPtr javaVM, e;
			if (create (&javaVM, &e, &args) != 0)
				throw new InvalidOperationException ("JNI_CreateJavaVM failed");
			env = e;
			var native = new JNINativeMethod {
				name = Marshal.StringToCoTaskMemUTF8 ("invoke"),
				signature = Marshal.StringToCoTaskMemUTF8 ("(Ljava/lang/Object;Ljava/lang/String;[Ljava/lang/Object;)V"),
				fnPtr = (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, void>) &Invoke,
			};
			Check (((delegate* unmanaged<IntPtr, IntPtr, JNINativeMethod*, int, int>) Fn (215)) (e, FindClass ("mono/android/Runtime"), &native, 1));
			return javaVM;
		}

		static string FindLibJvm ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (string.IsNullOrEmpty (home)) {
				string java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':').Select (dir => Path.Combine (dir, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("No Java VM: set JAVA_HOME or put java on PATH (openjdk-17-jdk-headless).");
				home = Path.GetDirectoryName (Path.GetDirectoryName (File.ResolveLinkTarget (java, true)?.FullName ?? java));
			}
			return Path.Combine (home, "lib", "server", "libjvm.so");
		}

		/// <summary>
		/// The native mono.android.Runtime.invoke: calls the method that carries the Java method's name
		/// in [Register] on self's managed peer, each argument wrapped by GetObject.
		/// </summary>
		[UnmanagedCallersOnly]
		static void Invoke (IntPtr jnienv, IntPtr runtime, IntPtr self, IntPtr javaMethod, IntPtr javaArgs)
		{
			try {
				object peer = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (self, JniHandleOwnership.DoNotTransfer);
				string name = GetString (javaMethod, JniHandleOwnership.DoNotTransfer);
				MethodInfo method = peer.GetType ().GetInterfaces ().SelectMany (i => i.GetMethods ())
					.First (m => m.GetCustomAttribute<RegisterAttribute> ()?.Name == name);
				var parameters = method.GetParameters ();
				var values = new object [parameters.Length];
				for (int i = 0; i < values.Length; i++) {
					IntPtr arg = ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Fn (173)) (Env, javaArgs, i);
					Type type = parameters [i].ParameterType;
					// A primitive comes boxed (Boolean, Integer): its Java text converts to the C# type.
					values [i] = type.IsPrimitive
						? Convert.ChangeType (GetString (CallToString (arg), JniHandleOwnership.TransferLocalRef), type, CultureInfo.InvariantCulture)
						: global::Java.Lang.Object.GetObject (arg, JniHandleOwnership.TransferLocalRef, type);
				}
				method.Invoke (peer, BindingFlags.DoNotWrapExceptions, null, values, null);
			} catch (Exception e) {
				IntPtr message = Marshal.StringToCoTaskMemUTF8 (e.GetType () + ": " + e.Message);
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) Fn (14)) (Env, FindClass ("java/lang/RuntimeException"), message);
				Marshal.FreeCoTaskMem (message);
			}
		}

		/// <summary>Turns a pending Java exception into a Java.Lang.Throwable with the exception's text.</summary>
		static T Check<T> (T result)
		{
			// Here a pending Java exception always becomes a plain Java.Lang.Throwable holding
			// only its toString text, whereas Mono.Android throws a managed peer of the
			// exception's own bound type, such as Java.IO.IOException.
			IntPtr throwable = ((delegate* unmanaged<IntPtr, IntPtr>) Fn (15)) (Env);
			if (throwable == IntPtr.Zero)
				return result;
			((delegate* unmanaged<IntPtr, void>) Fn (17)) (Env);
			string text = GetString (CallToString (throwable), JniHandleOwnership.TransferLocalRef);
			DeleteLocalRef (throwable);
			throw new global::Java.Lang.Throwable (text);
		}

		static byte* Utf8 (string text, byte* buffer, int size)
		{
			buffer [Encoding.UTF8.GetBytes (text, new Span<byte> (buffer, size - 1))] = 0;
			return buffer;
		}

		internal static IntPtr FindClass (string name)
		{
			byte* utf8 = stackalloc byte [name.Length * 3 + 1];
			return Check (((delegate* unmanaged<IntPtr, byte*, IntPtr>) Fn (6)) (Env, Utf8 (name, utf8, name.Length * 3 + 1)));
		}

		/// <summary>The ID of "name.signature", by GetMethodID, GetStaticMethodID or GetStaticFieldID.</summary>
		internal static IntPtr GetMemberId (int getId, IntPtr jclass, string encodedMember)
		{
			int dot = encodedMember.IndexOf ('.'), size = encodedMember.Length * 3 + 1;
			byte* name = stackalloc byte [size], signature = stackalloc byte [size];
			return Check (((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>) Fn (getId)) (Env, jclass,
				Utf8 (encodedMember.Substring (0, dot), name, size), Utf8 (encodedMember.Substring (dot + 1), signature, size)));
		}

		static IntPtr GetObjectClass (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (31)) (Env, jobject);

		internal static IntPtr NewGlobalRef (IntPtr jobject) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (21)) (Env, jobject);

		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (jobject != IntPtr.Zero)
				((delegate* unmanaged<IntPtr, IntPtr, void>) Fn (23)) (Env, jobject);
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Fn (24)) (Env, a, b) != 0;

		// Call<Type>MethodA and CallStatic<Type>MethodA, on an object or a class.
		internal static IntPtr CallObject (int index, IntPtr target, IntPtr id, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>) Fn (index)) (Env, target, id, args));

		internal static int CallInt (int index, IntPtr target, IntPtr id, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, int>) Fn (index)) (Env, target, id, args));

		internal static long CallLong (int index, IntPtr target, IntPtr id, JniArgumentValue* args) =>
			Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, long>) Fn (index)) (Env, target, id, args));

		internal static void CallVoid (int index, IntPtr target, IntPtr id, JniArgumentValue* args)
		{
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (index)) (Env, target, id, args);
			Check (0);
		}

		internal static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr field) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Fn (145)) (Env, jclass, field);

		/// <summary>Java's toString () of the object, as a local reference.</summary>
		internal static IntPtr CallToString (IntPtr jobject)
		{
			IntPtr jclass = GetObjectClass (jobject);
			IntPtr id = GetMemberId (GetMethodID, jclass, "toString.()Ljava/lang/String;");
			DeleteLocalRef (jclass);
			return CallObject (CallObjectMethodA, jobject, id, null);
		}

		/// <summary>Allocates the Java object; FinishCreateInstance then runs its constructor.</summary>
		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature)
		{
			IntPtr jclass = FindClass (jniClassName);
			IntPtr instance = Check (((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Fn (27)) (Env, jclass));
			DeleteLocalRef (jclass);
			return instance;
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JniArgumentValue [] constructorParameters)
		{
			IntPtr jclass = GetObjectClass (instance);
			IntPtr ctor = GetMemberId (GetMethodID, jclass, "<init>." + jniCtorSignature);
			fixed (JniArgumentValue* args = constructorParameters)
				((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>) Fn (93)) (Env, instance, jclass, ctor, args);
			DeleteLocalRef (jclass);
			Check (0);
		}

		public static IntPtr NewString (string text)
		{
			fixed (char* chars = text)
				return text == null ? IntPtr.Zero : Check (((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Fn (163)) (Env, chars, text.Length));
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			var text = new char [((delegate* unmanaged<IntPtr, IntPtr, int>) Fn (164)) (Env, value)];
			fixed (char* chars = text)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, char*, void>) Fn (220)) (Env, value, 0, text.Length, chars);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return new string (text);
		}

		public static IntPtr NewArray (byte [] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr jarray = Check (((delegate* unmanaged<IntPtr, int, IntPtr>) Fn (176)) (Env, array.Length));
			fixed (byte* bytes = array)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) Fn (208)) (Env, jarray, 0, array.Length, bytes);
			return jarray;
		}

		/// <summary>Copies the Java byte array back into the managed one.</summary>
		public static void CopyArray (IntPtr src, byte [] dest)
		{
			fixed (byte* bytes = dest)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) Fn (200)) (Env, src, 0, dest.Length, bytes);
			Check (0);
		}
	}
}
