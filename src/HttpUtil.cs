/*
 * Exposes three static methods of the Java class com/google/android/exoplayer2/upstream/HttpUtil
 * to C# through JNI. Each wrapper packs its arguments into a stack-allocated JniArgumentValue
 * array, calls the Java static method by its name and JNI signature through the shared _members
 * table, and converts the result into a .NET value. String arguments are turned into Java local
 * references before the call and are released in finally blocks, so they are freed even when the
 * Java call throws.
 */
using Android.Runtime;
using System;

namespace Com.Google.Android.Exoplayer2.Upstream
{
    /// <summary>
    /// This class is obsoleted in this android platform
    /// </summary>
    [global::System.Obsolete("This class is obsoleted in this android platform")]
    [global::Android.Runtime.Register("com/google/android/exoplayer2/upstream/HttpUtil", DoNotGenerateAcw = true)]
    public sealed class HttpUtil : global::Java.Lang.Object
    {
        /// <summary>
        /// JNI handle of the Java class, read from the shared _members table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime base class which Java class and
        /// managed type this wrapper stands for; both come from _members.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object handle, and transfer says whether the wrapper takes
        /// ownership of that reference; because this is internal, callers outside the assembly
        /// cannot construct the class.
        /// </summary>
        internal HttpUtil(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register("buildRangeRequestHeader", "(JJ)Ljava/lang/String;", "")]
        public static unsafe string BuildRangeRequestHeader(long position, long length)
        {
            // Two slots match the (JJ) signature: two Java longs, in the order position, then
            // length.
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
            __args[0] = new global::Java.Interop.JniArgumentValue(position);
            __args[1] = new global::Java.Interop.JniArgumentValue(length);
            // TransferLocalRef hands the returned local reference to GetString, which copies it
            // into a .NET string and releases it; the ! operator asserts that the result is
            // non-null.
            return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod("buildRangeRequestHeader.(JJ)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
        }

        [Register("getContentLength", "(Ljava/lang/String;Ljava/lang/String;)J", "")]
        public static unsafe long GetContentLength(string? contentLengthHeader, string? contentRangeHeader)
        {
            // Both strings become Java local references, which the finally block deletes after the
            // call.
            IntPtr native_contentLengthHeader = JNIEnv.NewString(contentLengthHeader);
            IntPtr native_contentRangeHeader = JNIEnv.NewString(contentRangeHeader);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_contentLengthHeader);
                __args[1] = new global::Java.Interop.JniArgumentValue(native_contentRangeHeader);
                // The lookup key joins the method name with its JNI descriptor, and the trailing J
                // maps the Java long return to a C# long.
                return _members.StaticMethods.InvokeInt64Method("getContentLength.(Ljava/lang/String;Ljava/lang/String;)J", __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_contentLengthHeader);
                JNIEnv.DeleteLocalRef(native_contentRangeHeader);
            }
        }

        [Register("getDocumentSize", "(Ljava/lang/String;)J", "")]
        public static unsafe long GetDocumentSize(string? contentRangeHeader)
        {
            // Same pattern as GetContentLength, with one string argument.
            IntPtr native_contentRangeHeader = JNIEnv.NewString(contentRangeHeader);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_contentRangeHeader);
                return _members.StaticMethods.InvokeInt64Method("getDocumentSize.(Ljava/lang/String;)J", __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_contentRangeHeader);
            }
        }

        /// <summary>
        /// The Java class path here must match the Java class exactly, because every method call
        /// and type handle above is resolved through this table.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/google/android/exoplayer2/upstream/HttpUtil", typeof(HttpUtil));
    }
}
