/*
 * Tests HttpUtil's header helpers: building a Range request header from a position and length, and
 * reading the body length and the whole document size from Content-Length and Content-Range
 * values.
 */
using Com.Google.Android.Exoplayer2.Upstream;

public class HttpUtilTests {

	[Fact]
	public void RangeHeaderIsBoundedOrOpenEnded ()
	{
		// The range end is inclusive: 100 + 50 - 1 = 149, while a length of -1 leaves the end
		// open.
		Assert.Equal ("bytes=100-149", HttpUtil.BuildRangeRequestHeader (100, 50));
		Assert.Equal ("bytes=100-", HttpUtil.BuildRangeRequestHeader (100, -1));
	}

	[Fact]
	public void ContentLengthComesFromContentLengthElseContentRange ()
	{
		// A numeric Content-Length is used first. When it is missing or unparsable, the length
		// comes from the range, 149 - 100 + 1 = 50. If neither header yields a length, the result
		// is -1.
		Assert.Equal (50, HttpUtil.GetContentLength ("50", "bytes 0-9/1000"));
		Assert.Equal (50, HttpUtil.GetContentLength (null, "bytes 100-149/1000"));
		Assert.Equal (50, HttpUtil.GetContentLength ("many", "bytes 100-149/*"));
		Assert.Equal (-1, HttpUtil.GetContentLength (null, null));
		Assert.Equal (-1, HttpUtil.GetContentLength ("", "bytes 100-"));
	}

	[Fact]
	public void DocumentSizeComesFromContentRange ()
	{
		// The size is the total after the slash; an asterisk or a missing header gives -1.
		Assert.Equal (1000, HttpUtil.GetDocumentSize ("bytes 100-149/1000"));
		Assert.Equal (-1, HttpUtil.GetDocumentSize ("bytes 100-149/*"));
		Assert.Equal (-1, HttpUtil.GetDocumentSize (null));
	}
}
