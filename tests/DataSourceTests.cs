/*
 * Exercises a file data source through its BaseDataSource surface, against a 10000-byte temp file
 * filled from a seeded Random. xUnit builds a fresh instance per test, so each test gets its own
 * file and source, and Dispose deletes the file afterwards. The tests cover reading the file back
 * in chunks, the end-of-input result, the Uri that Open sets and Close clears, the Java exception
 * for a missing file, and the order of transfer events along with adding and removing their
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Com.Google.Android.Exoplayer2.Upstream;

public class DataSourceTests : IDisposable {
	readonly string path = Path.GetTempFileName ();
	readonly byte [] content = new byte [10000];
	readonly BaseDataSource source = Host.CreateFileDataSource ();

	public DataSourceTests ()
	{
		// The fixed seed gives the same content on every run.
		new Random (7).NextBytes (content);
		File.WriteAllBytes (path, content);
	}

	public void Dispose () => File.Delete (path);

	DataSpec Spec (string file) => new DataSpec (Android.Net.Uri.Parse ("file://" + file));

	[Fact]
	public void FileReadsBackThroughBaseDataSource ()
	{
		Assert.Equal (content.Length, source.Open (Spec (path)));
		var read = new byte [content.Length];
		int total = 0, count;
		// Reads 4096, 4096, then 1808 bytes; once total reaches 10000 the requested length is 0,
		// which ends the loop, and the next assertion checks that a further read returns -1.
		while ((count = source.Read (read, total, Math.Min (4096, read.Length - total))) > 0)
			total += count;
		Assert.Equal (-1, source.Read (read, 0, 1));
		Assert.Equal (content, read);
		Assert.Equal ("file://" + path, source.Uri.ToString ());
		source.Close ();
		Assert.Null (source.Uri);
	}

	[Fact]
	public void OpeningAMissingFileThrowsTheJavaException ()
	{
		// The failure surfaces as a Java.Lang.Throwable whose message carries the Java exception
		// class name and the path.
		var e = Assert.Throws<Java.Lang.Throwable> (() => source.Open (Spec (path + ".missing")));
		Assert.Contains ("java.io.FileNotFoundException: " + path + ".missing", e.Message);
	}

	[Fact]
	public void TransferEventsFollowOpenReadAndClose ()
	{
		DataSpec spec = Spec (path);
		var events = new List<string> ();
		int transferred = 0;
		// Checks that each event names this source as both sender and source, the same spec
		// instance, and isNetwork false for a local file.
		void Seen (string name, object sender, IDataSource eventSource, DataSpec dataSpec, bool isNetwork)
		{
			Assert.Same (source, sender);
			Assert.Same (source, eventSource);
			Assert.Same (spec, dataSpec);
			Assert.False (isNetwork);
			events.Add (name);
		}
		source.TransferInitializing += (o, e) => Seen ("initializing", o, e.Source, e.DataSpec, e.IsNetwork);
		source.TransferStart += (o, e) => Seen ("start", o, e.Source, e.DataSpec, e.IsNetwork);
		source.BytesTransferred += (o, e) => { Seen ("bytes", o, e.Source, e.DataSpec, e.IsNetwork); transferred += e.BytesTransferred; };
		source.TransferEnd += (o, e) => Seen ("end", o, e.Source, e.DataSpec, e.IsNetwork);

		source.Open (spec);
		// Three reads deliver data before Read returns -1, matching the three bytes events whose
		// counts must sum to 10000.
		while (source.Read (new byte [4096], 0, 4096) != -1) {
		}
		source.Close ();

		Assert.Equal (new [] { "initializing", "start", "bytes", "bytes", "bytes", "end" }, events);
		Assert.Equal (content.Length, transferred);
	}

	[Fact]
	public void RemovedHandlerIsNotCalledAndTheLastCannotBeRemoved ()
	{
		var events = new List<string> ();
		EventHandler<TransferStartEventArgs> start = (o, e) => events.Add ("start");
		EventHandler<TransferEndEventArgs> end = (o, e) => events.Add ("end");
		source.TransferStart += start;
		source.TransferEnd += end;
		source.TransferStart -= start;
		source.Open (Spec (path));
		source.Close ();
		Assert.Equal (new [] { "end" }, events);
		// Removing the end handler after the transfer throws NotSupportedException, whereas
		// removing the start handler before Open was accepted and kept it from being called.
		Assert.Throws<NotSupportedException> (() => source.TransferEnd -= end);
	}
}
