// Stand-in for the Android runtime's Java side: the one native method, registered by the C# stand-in,
// through which Java calls reach managed peers.
package mono.android;

public final class Runtime {
    private Runtime() {
    }

    /** Calls, on the managed peer of self, the method registered under this Java name. */
    public static native void invoke(Object self, String method, Object... args);
}
