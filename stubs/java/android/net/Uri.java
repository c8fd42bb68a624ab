// Stand-in for Android's android.net.Uri: the URI text, and the path that a file data source opens.
package android.net;

public final class Uri {
    private final String text;

    private Uri(String text) {
        this.text = text;
    }

    public static Uri parse(String uriString) {
        return new Uri(uriString);
    }

    /** The decoded path. */
    public String getPath() {
        return java.net.URI.create(text).getPath();
    }

    @Override
    public String toString() {
        return text;
    }
}
