// One test for each thing the AndroidAsync binding does, through its C# classes on the stand-in runtime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AndroidAsync;
using AndroidAsync.Future;
using AndroidAsync.Http;
using AndroidAsync.Http.Body;
using AndroidAsync.Http.Filter;
using AndroidAsync.Http.Server;
using AndroidAsync.Http.Spdy;
using AndroidAsync.Parser;
using AndroidAsync.Util;
using Java.Interop;
using Org.Json;
using Org.W3c.Dom;
using Speaker;
using Xunit;

namespace PlayControlLite.Tests.Binding {

	/// <summary>
	/// Not in the "App" collection: these tests call the binding directly and never touch Console
	/// or MainActivity, and the websocket test starts its own SpeakerDevice.
	/// </summary>
	public class FeatureTests {
		static AsyncHttpRequest Request (string uri, string method) => new AsyncHttpRequest (new Java.Net.URI (uri), method);

		/// <summary>
		/// Runs one write into a fresh Sink and waits on Done; Wait hands back the error the
		/// callback got, so Null means the write succeeded, and the sink's text is returned.
		/// </summary>
		static string Written (Action<IDataSink, Done> write)
		{
			var sink = new Sink ();
			var done = new Done ();
			write (sink, done);
			Assert.Null (done.Wait ());
			return sink.Text;
		}

		[Fact]
		public void WebSocket_SendsTextAndBytes_ReceivesAnswersAndPongs_Closes ()
		{
			using var dev = new SpeakerDevice (new [] { "Kitchen" }) { AnnounceInterval = TimeSpan.Zero };
			dev.Start ();
			// The X-Api-Key header is needed: the binding rule tests show a connect without it
			// being refused.
			var req = Request (dev.WebSocketUrl, "GET").AddHeader ("X-Api-Key", "key");
			// Get blocks until the websocket future completes; JavaCast gives the result its
			// IWebSocket interface.
			var ws = Wait.Call (() => AsyncHttpClient.DefaultInstance.Websocket (req, null, null).Get ()).JavaCast<IWebSocket> ();
			var got = new Texts ();
			ws.SetStringCallback (got);
			ws.SetPongCallback (got);
			// Builds the command array the speaker reads: a header naming the group and household,
			// then an empty body.
			string cmd (string c) => $"[{{\"nameSpace\":\"playback:1\",\"command\":\"{c}\",\"groupId\":\"{dev.Groups [0].Id}\",\"householdId\":\"{dev.HouseholdId}\"}},{{}}]";

			ws.Send (cmd ("play"));
			Assert.Contains ("PLAYBACK_STATE_PLAYING", got.Next ());
			// The same command sent as bytes must be answered just like the text form.
			ws.Send (Encoding.UTF8.GetBytes (cmd ("pause")));
			Assert.Contains ("PLAYBACK_STATE_PAUSED", got.Next ());
			// The pong callback feeds the same recorder, and the test expects the pong to arrive
			// as "pong hi".
			ws.Ping ("hi");
			Assert.Equal ("pong hi", got.Next ());

			var socket = ws.Socket;
			Assert.True (socket.IsOpen);
			// The raw command is written while the socket is paused; after Resume its answer, the
			// track at index 1, is expected.
			socket.Pause ();
			Assert.True (ws.IsPaused);
			socket.Write (new ByteBufferList (Encoding.UTF8.GetBytes (cmd ("skipToNextTrack"))));
			socket.Resume ();
			Assert.Contains ("\"index\":1", got.Next ());

			// The socket's closed callback must be called with no error once the websocket is
			// closed, and the socket then reports itself not open.
			var closed = new Done ();
			socket.SetClosedCallback (closed);
			ws.Close ();
			Assert.Null (closed.Wait ());
			Assert.False (ws.IsOpen);
		}

		[Fact]
		public void Parsers_ParseEmitterDataAtItsEnd_AndWriteValues ()
		{
			var json = new JSONObjectParser ();
			var src = new Source ();
			var f = json.Parse (src);
			// The JSON is split over two feeds; the future stays undone until End, because parsing
			// happens only once the emitter's data ends.
			src.Feed ("{\"a\":");
			src.Feed ("\"b\"}");
			Assert.False (f.IsDone);
			src.End (null);
			Assert.Equal ("b", f.Get ().JavaCast<JSONObject> ().GetString ("a"));
			Assert.Equal ("{\"k\":\"v\"}", Written ((s, d) => json.Write (s, new JSONObject ("{\"k\":\"v\"}"), d)));
			// Type reports the Java class the parser produces.
			Assert.Equal ("class org.json.JSONObject", json.Type.ToString ());

			var bytes = new ByteBufferListParser ();
			// Two fed chunks come back as one byte list holding their joined text.
			Assert.Equal ("raw bytes", Wait.Parse (bytes, "raw ", "bytes").Get ().JavaCast<ByteBufferList> ().ReadString ());
			Assert.Equal ("out", Written ((s, d) => bytes.Write (s, new ByteBufferList (Encoding.UTF8.GetBytes ("out")), d)));
			Assert.Equal ("class com.elvavan.async.ByteBufferList", bytes.Type.ToString ());

			var xml = new DocumentParser ();
			var doc = Wait.Parse (xml, "<a><b>", "c</b></a>").Get ().JavaCast<IDocument> ();
			// Only the tail is compared, so anything written ahead of the element is allowed.
			Assert.EndsWith ("<a><b>c</b></a>", Written ((s, d) => xml.Write (s, doc, d)));
			Assert.Equal ("interface org.w3c.dom.Document", xml.Type.ToString ());
		}

		[Fact]
		public void StreamBody_WritesItsLengthOfTheStream_AndParsesAnEmitterIntoIt ()
		{
			// The stream holds 11 bytes, but the body's length is 6.
			var body = new StreamBody (new MemoryStream (Encoding.UTF8.GetBytes ("stream body")), 6);
			Assert.Equal (StreamBody.CONTENT_TYPE, body.ContentType);
			Assert.Same (body, body.SetContentType ("text/plain"));
			Assert.Equal ("text/plain", body.ContentType);
			Assert.False (body.ReadFullyOnRequest ());
			// Write sends only the body's length, "stream", and no more.
			Assert.Equal ("stream", Written ((s, d) => body.Write (Request ("http://127.0.0.1/", "POST"), s, d)));
			var rest = new byte [8];
			// Get returns the stream left just after the written part, so only the 5 bytes " body"
			// remain of the 8 asked for.
			Assert.Equal (5, ((Java.IO.InputStream) ((IAsyncHttpRequestBody) body).Get ()).Read (rest, 0, 8));
			Assert.Equal (" body", Encoding.UTF8.GetString (rest, 0, 5));

			var src = new Source ();
			var parsed = new Done ();
			// Parse fills the body from the emitter; after End, its length is 8 and its content
			// "new data" replaces the stream it was made with.
			body.Parse (src, parsed);
			src.Feed ("new ");
			src.Feed ("data");
			src.End (null);
			Assert.Null (parsed.Wait ());
			Assert.Equal (8, body.Length ());
			Assert.Equal ("new data", new StreamReader (body.GetAsStream ()).ReadToEnd ());
		}

		[Fact]
		public void Continuation_RunsStepsInOrder_WaitsForDependentFutures_ThenCallsCompleted_AndCancels ()
		{
			var log = new List<string> ();
			// Each step logs its name and completes at once with no error.
			Step step (string name) => new Step ((c, next) => { log.Add (name); next.OnCompleted (null); });
			var src = new Source ();
			// Its parent is a parse of src, so the converter runs and logs the bytes only after
			// src ends.
			var future = new FutureOf (r => { log.Add ("future " + r.JavaCast<ByteBufferList> ().ReadString ()); return null; });
			future.SetParent (new ByteBufferListParser ().Parse (src));
			var parsed = new Source ();
			// A dependent future: the continuation must wait here until parsed ends.
			var parse = new ByteBufferListParser ().Parse (parsed).JavaCast<IDependentFuture> ();
			var ready = new Ready ();
			var inner = new Continuation ().Add (step ("inner"));
			var done = new Done ();
			var outer = new Continuation (done);
			// Insert puts "a" before "b", and Add makes the continuation the parent of ready, as
			// asserted below; inner runs as one nested step.
			outer.Add (step ("b")).Insert (step ("a")).Add (future).Add (parse).Add (ready).Add (inner).Add (step ("c"));
			Assert.Same (outer, ready.Parent);

			// Run goes no further than "a" and "b", because the next step waits on src.
			outer.Run ();
			Assert.Equal (new [] { "a", "b" }, log);
			Assert.False (done.Result.Task.IsCompleted);
			src.Feed ("x");
			src.End (null);
			// After src ends, the future runs, but the chain still waits on parse, so done is not
			// called yet.
			Assert.False (done.Result.Task.IsCompleted);
			parsed.End (null);
			// Ending parsed lets inner and c run, and then done gets a null error.
			Assert.Null (done.Wait ());
			Assert.Equal (new [] { "a", "b", "future x", "inner", "c" }, log);

			bool cancelled = false;
			var never = new Done ();
			// This step never calls next, so the chain stays there; Cancel must run the cancel
			// Runnable and never call the completed callback.
			var waiting = new Continuation (never, new Runnable (() => cancelled = true)).Add (new Step ((c, next) => { }));
			waiting.Start ();
			Assert.True (waiting.Cancel ());
			Assert.True (cancelled && waiting.IsCancelled);
			Assert.Equal (0, never.Calls);
		}

		[Fact]
		public void ConvertFuture_CompletesWithTheResultOfTheFutureItsConvertReturns ()
		{
			var src = new Source ();
			var next = new Source ();
			// The converter returns a new parse of next and feeds it the value read from the JSON,
			// so the outer future completes only when that parse ends.
			var future = new FutureOf (r => {
				var f = new ByteBufferListParser ().Parse (next);
				next.Feed (r.JavaCast<JSONObject> ().GetString ("next"));
				return f;
			});
			// SetParent returns the future itself.
			Assert.Same (future, future.SetParent (new JSONObjectParser ().Parse (src)));
			src.Feed ("{\"next\":\"converted\"}");
			src.End (null);
			// The JSON parse is done, but the future still waits on the future its converter
			// returned.
			Assert.False (future.IsDone);
			next.End (null);
			Assert.True (future.IsDone);
			Assert.Equal ("converted", future.Get ().JavaCast<ByteBufferList> ().ReadString ());
		}

		/// <summary>
		/// Exposes the protected OnRequestCompleted through Complete and records the exception it
		/// gets before passing it on to the base.
		/// </summary>
		sealed class Response : AsyncHttpResponseImpl {
			public Java.Lang.Exception Completed;
			public Response (AsyncHttpRequest request) : base (request) { }
			public override IAsyncSocket DetachSocket () => null;
			public void Complete (Java.Lang.Exception ex) => OnRequestCompleted (ex);

			protected override void OnRequestCompleted (Java.Lang.Exception ex)
			{
				Completed = ex;
				base.OnRequestCompleted (ex);
			}
		}

		[Fact]
		public void AsyncHttpResponseImpl_KeepsItsHead_PassesBodyOn_WritesToItsSink ()
		{
			var req = Request ("http://127.0.0.1/r", "GET");
			var res = new Response (req);
			// Each head setter returns the same response, and the getters read back what was set.
			Assert.Same (res, res.Code (200));
			res.Message ("OK");
			res.Protocol ("HTTP/1.1");
			res.Headers (new Headers ().Set ("Content-Type", "text/plain"));
			Assert.Same (req, res.Request);
			Assert.Equal ((200, "OK", "HTTP/1.1"), (res.Code (), res.Message (), res.Protocol ()));
			// Set as "Content-Type" and read as "content-type", so the lookup ignores case.
			Assert.Equal ("text/plain", res.Headers ().Get ("content-type"));

			var src = new Source ();
			var body = new StringBuilder ();
			var end = new Done ();
			// Data fed to the emitter goes straight to the data callback, and the end callback
			// gets the exception given to Complete.
			res.Emitter (src);
			res.SetDataCallback (new Data (bb => body.Append (bb.ReadString ())));
			res.SetEndCallback (end);
			Assert.Same (src, res.Emitter ());
			src.Feed ("body");
			Assert.Equal ("body", body.ToString ());
			var error = new ChunkedDataException ("cut");
			res.Complete (error);
			Assert.Same (error, res.Completed);
			Assert.Same (error, end.Wait ());

			var sink = new Sink ();
			var closed = new Done ();
			var writable = new Writable ();
			// A write goes to the sink; the sink's writeable event reaches the callback once; End
			// ends the sink and closes the response; closing the sink calls the closed callback
			// with no error.
			res.Sink (sink);
			res.SetClosedCallback (closed);
			res.SetWriteableCallback (writable);
			res.Write (new ByteBufferList (Encoding.UTF8.GetBytes ("sent")));
			Assert.Equal ("sent", sink.Text);
			Assert.True (res.IsOpen);
			sink.Writeable ();
			Assert.Equal (1, writable.Calls);
			res.End ();
			Assert.True (sink.Ended);
			Assert.False (res.IsOpen);
			sink.Close (null);
			Assert.Null (closed.Wait ());
		}

		/// <summary>
		/// Marks where each part starts and ends in the same log that collects the part data.
		/// </summary>
		sealed class Parts : BoundaryEmitter {
			public readonly StringBuilder Log = new StringBuilder ();
			protected override void OnBoundaryStart () => Log.Append ('[');
			protected override void OnBoundaryEnd () => Log.Append (']');
		}

		[Fact]
		public void BoundaryEmitter_EmitsEachPart_BetweenBoundaryCalls ()
		{
			var parts = new Parts { Boundary = "xyz" };
			// BoundaryStart and BoundaryEnd come from Boundary: "--" in front, plus "--" after for
			// the end.
			Assert.Equal (("xyz", "--xyz", "--xyz--"), (parts.Boundary, parts.BoundaryStart, parts.BoundaryEnd));
			parts.SetDataCallback (new Data (bb => parts.Log.Append (bb.ReadString ())));
			var src = new Source ();
			// The chunks split a boundary ("--x" then "yz") and a part ("fir" then "st"), yet each
			// part must come out whole and without the CRLF before a boundary.
			foreach (var chunk in new [] { "--xyz\r\nfir", "st\r\n--x", "yz\r\nsecond\r\n--xyz--" })
				parts.OnDataAvailable (src, new ByteBufferList (Encoding.UTF8.GetBytes (chunk)));
			Assert.Equal ("[first][second]", parts.Log.ToString ());
		}

		[Fact]
		public void SpdyHeaders_AreMadeFromStringsOrByteStrings_AndReadFromABlock ()
		{
			// The pseudo-header constants, read back as UTF-8.
			Assert.Equal (new [] { ":status", ":method", ":path", ":scheme", ":authority", ":host", ":version" },
				new [] { Header.ResponseStatus, Header.TargetMethod, Header.TargetPath, Header.TargetScheme, Header.TargetAuthority, Header.TargetHost, Header.Version }.Select (b => b.Utf8 ()));
			// Headers can be made from two strings, a ByteString name and a string value, or two
			// ByteStrings.
			var a = new Header ("accept", "*/*");
			var b = new Header (Header.TargetMethod, "GET");
			var c = new Header (ByteString.EncodeUtf8 (":path"), ByteString.EncodeUtf8 ("/x"));
			Assert.Equal (new [] { "accept: */*", ":method: GET", ":path: /x" }, new [] { a, b, c }.Select (h => h.Name.Utf8 () + ": " + h.Value.Utf8 ()));

			var block = new MemoryStream ();
			// Each string gets a 4-byte big-endian length with its top three bytes zero, so every
			// string here stays under 256 bytes; strings alternate name then value.
			foreach (var s in new [] { ":status", "200", "server", "speaker" }) {
				var d = Encoding.UTF8.GetBytes (s);
				block.Write (new byte [] { 0, 0, 0, (byte) d.Length });
				block.Write (d);
			}
			// The length is taken before two extra bytes go in, so ReadHeader must read just the
			// block and leave 2 bytes.
			var length = (int) block.Length;
			block.Write (new byte [] { 9, 9 });
			var source = new ByteBufferList (block.ToArray ());
			var read = new HeaderReader ().ReadHeader (source, length);
			Assert.Equal (new [] { ":status=200", "server=speaker" }, read.Select (h => h.Name.Utf8 () + "=" + h.Value.Utf8 ()));
			Assert.Equal (2, source.Remaining ());
		}

		[Fact]
		public void TaggedList_KeepsItsTag_TagNullOnlyWhenUntagged ()
		{
			var first = new Headers ();
			var list = new TaggedList ();
			// TagNull sets the tag only while none is set, so the second call keeps first; Tag
			// always replaces it.
			list.TagNull (first);
			list.TagNull (new Headers ());
			Assert.Same (first, list.Tag ());
			var second = new Headers ();
			list.Tag (second);
			Assert.Same (second, list.Tag ());
		}

		[Fact]
		public void ChunkedDataException_ThrownInACallback_ReachesTheCallerThroughJavaAsItself ()
		{
			var emitter = new FilteredDataEmitter ();
			// The C# exception thrown in the callback passes through Java and must come out as the
			// same managed type with its message.
			emitter.SetDataCallback (new Data (bb => throw new ChunkedDataException ("invalid chunk length")));
			var ex = Assert.Throws<ChunkedDataException> (() => emitter.OnDataAvailable (new Source (), new ByteBufferList (new byte [1])));
			Assert.Equal ("invalid chunk length", ex.Message);
		}

		[Fact]
		public void TypeRegistrations_GiveJavaMadeObjectsTheirManagedTypes_AndPeersStayTheSame ()
		{
			// Objects made on the Java side must come back as their registered managed types.
			Assert.IsType<ByteBufferList> (Wait.Parse (new ByteBufferListParser (), "x").Get ());
			Assert.IsType<Header> (new HeaderReader ().ReadHeader (new ByteBufferList (new byte [] { 0, 0, 0, 1, 97, 0, 0, 0, 0 }), 9) [0]);
			Assert.IsType<ByteString> (Header.Version);
			// Creates a Reader only through raw JNI calls, so no managed constructor runs;
			// wrapping the handle must still give an HpackDraft08.Reader, and TransferLocalRef
			// hands the local reference over to the wrapper.
			var reader = Android.Runtime.JNIEnv.FindClass ("com/elvavan/async/http/spdy/HpackDraft08$Reader");
			var init = Android.Runtime.JNIEnv.GetMethodID (reader, "<init>", "()V");
			var handle = Android.Runtime.JNIEnv.StartCreateInstance (reader, init);
			Android.Runtime.JNIEnv.FinishCreateInstance (handle, reader, init);
			Assert.IsType<HpackDraft08.Reader> (Java.Lang.Object.GetObject<Java.Lang.Object> (handle, Android.Runtime.JniHandleOwnership.TransferLocalRef));

			// The continuation a step receives must be the same managed object that was started,
			// and the data callback must read back as the instance that was set.
			var c = new Continuation ();
			Continuation seen = null;
			var step = new Step ((k, next) => { seen = k; next.OnCompleted (null); });
			Assert.Same (c, c.Add (step));
			c.Start ();
			Assert.Same (c, seen);
			var emitter = new FilteredDataEmitter ();
			var data = new Data (bb => { });
			emitter.SetDataCallback (data);
			Assert.Same (data, emitter.GetDataCallback ());
		}
	}
}
