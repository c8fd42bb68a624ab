// The library's example: HttpUtil on two header values; with FILE, the file read through a Java data source.
using System;
using System.IO;
using Com.Google.Android.Exoplayer2.Upstream;
using Com.Google.Android.Exoplayer2.Upstream.Cache;

// Exit codes: 2 for wrong usage, 1 when the file cannot be opened, 0 otherwise; with two arguments
// only the header results are printed.
if (args.Length is < 2 or > 3) {
	Console.Error.WriteLine ("usage: example CONTENT-LENGTH CONTENT-RANGE [FILE]   (\"\" for a header that is absent)");
	return 2;
}

long contentLength = HttpUtil.GetContentLength (args [0], args [1]);
Console.WriteLine ($"content length: {contentLength}");
Console.WriteLine ($"document size: {HttpUtil.GetDocumentSize (args [1])}");
Console.WriteLine ($"range of the whole body: {HttpUtil.BuildRangeRequestHeader (0, contentLength)}");
if (args.Length == 2)
	return 0;

// The first += below creates the single Java listener and registers it through
// addTransferListener, and the rest only add delegates, so all of them are in place before Open
// starts the transfer.
BaseDataSource source = Host.CreateFileDataSource ();
source.TransferInitializing += (sender, e) => Console.WriteLine ($"event: transfer initializing (network: {e.IsNetwork})");
source.TransferStart += (sender, e) => Console.WriteLine ($"event: transfer start (network: {e.IsNetwork})");
source.BytesTransferred += (sender, e) => Console.WriteLine ($"event: {e.BytesTransferred} bytes transferred");
source.TransferEnd += (sender, e) => Console.WriteLine ("event: transfer end");

string uri = new Uri (Path.GetFullPath (args [2])).AbsoluteUri;
var dataSpec = new DataSpec (Android.Net.Uri.Parse (uri));
long length;
try {
	length = source.Open (dataSpec);
} catch (Java.Lang.Throwable e) {
	Console.Error.WriteLine ($"cannot open {args [2]}: {e.Message}");
	return 1;
}
Console.WriteLine ($"opened: {length} bytes to read");
var buffer = new byte [4096];
long total = 0;
// Read returns -1 at the end of input; every other count is added, so total ends as the number of
// bytes read.
for (int count; (count = source.Read (buffer, 0, buffer.Length)) != -1; )
	total += count;
Console.WriteLine ($"read: {total} bytes from {source.Uri}");
source.Close ();

// The key comes from the same DataSpec that was opened; the metadata then gets the length Open
// reported and the file URI.
Console.WriteLine ($"cache key: {CacheKeyFactory.Default!.BuildCacheKey (dataSpec)}");
IContentMetadata metadata = Host.CreateMetadata (length, uri);
Console.WriteLine ($"metadata content length: {ContentMetadata.GetContentLength (metadata)}");
Console.WriteLine ($"metadata redirected URI: {ContentMetadata.GetRedirectedUri (metadata)}");
return 0;
