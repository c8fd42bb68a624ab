// Stand-in for the library's HttpUtil, written from HTTP's rules for the Range and Content-Range headers.
package com.google.android.exoplayer2.upstream;

import java.util.regex.Matcher;
import java.util.regex.Pattern;

public final class HttpUtil {
    /** Content-Range: bytes FIRST-LAST/SIZE, SIZE being * when unknown. */
    private static final Pattern CONTENT_RANGE = Pattern.compile("bytes (\\d+)-(\\d+)/(\\d+|\\*)");

    private HttpUtil() {
    }

    /** The Range value for length bytes from position; open-ended when length is -1 (unknown). */
    public static String buildRangeRequestHeader(long position, long length) {
        return "bytes=" + position + "-" + (length == -1 ? "" : String.valueOf(position + length - 1));
    }

    /** Content-Length when it is a number; else LAST - FIRST + 1 from Content-Range; else -1. */
    public static long getContentLength(String contentLengthHeader, String contentRangeHeader) {
        if (contentLengthHeader != null && contentLengthHeader.trim().matches("\\d+")) {
            return Long.parseLong(contentLengthHeader.trim());
        }
        Matcher range = matchContentRange(contentRangeHeader);
        return range == null ? -1 : Long.parseLong(range.group(2)) - Long.parseLong(range.group(1)) + 1;
    }

    /** SIZE from Content-Range; -1 when the header is absent or malformed, or SIZE is *. */
    public static long getDocumentSize(String contentRangeHeader) {
        Matcher range = matchContentRange(contentRangeHeader);
        return range == null || range.group(3).equals("*") ? -1 : Long.parseLong(range.group(3));
    }

    private static Matcher matchContentRange(String contentRangeHeader) {
        if (contentRangeHeader == null) {
            return null;
        }
        Matcher range = CONTENT_RANGE.matcher(contentRangeHeader.trim());
        return range.matches() ? range : null;
    }
}
