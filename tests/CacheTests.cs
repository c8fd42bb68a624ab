/*
 * Tests two cache helpers. The default cache key factory turns a data spec into its URI string
 * unchanged, query included. ContentMetadata reads back the content length and redirected URI held
 * by metadata that Host.CreateMetadata builds.
 */
using Com.Google.Android.Exoplayer2.Upstream;
using Com.Google.Android.Exoplayer2.Upstream.Cache;

public class CacheTests {

	[Fact]
	public void DefaultCacheKeyIsTheUri ()
	{
		var factory = CacheKeyFactory.Default;
		Assert.Equal ("file:///data/a.mp4", factory.BuildCacheKey (new DataSpec (Android.Net.Uri.Parse ("file:///data/a.mp4"))));
		Assert.Equal ("http://localhost/b?part=2", factory.BuildCacheKey (new DataSpec (Android.Net.Uri.Parse ("http://localhost/b?part=2"))));
	}

	[Fact]
	public void MetadataGivesWhatItHoldsElseTheDefault ()
	{
		IContentMetadata held = Host.CreateMetadata (1234, "http://localhost/moved");
		Assert.Equal (1234, ContentMetadata.GetContentLength (held));
		Assert.Equal ("http://localhost/moved", ContentMetadata.GetRedirectedUri (held).ToString ());

		// Built with -1 and null, which are the values expected back when no length or redirect is
		// held.
		IContentMetadata empty = Host.CreateMetadata (-1, null);
		Assert.Equal (-1, ContentMetadata.GetContentLength (empty));
		Assert.Null (ContentMetadata.GetRedirectedUri (empty));
	}
}
