// The rules and error paths the binding rests on: Java exceptions, throwing callbacks, failed parses and steps, refused connects.
using System;
using System.Collections.Generic;
using AndroidAsync;
using AndroidAsync.Future;
using AndroidAsync.Http;
using AndroidAsync.Http.Filter;
using AndroidAsync.Http.Spdy;
using AndroidAsync.Parser;
using Speaker;
using Xunit;

namespace PlayControlLite.Tests.Binding {

	/// <summary>
	/// No SpeakerDevice is needed here except for the refused websocket connect, which starts its
	/// own.
	/// </summary>
	public class RuleTests {
		[Fact]
		public void JavaExceptionFromACall_ArrivesAsItsNearestManagedType_WithItsMessage ()
		{
			// Asking for 99 bytes from a 3-byte list raises a Java IOException whose message gives
			// both counts.
			var io = Assert.Throws<Java.IO.IOException> (() => new HeaderReader ().ReadHeader (new ByteBufferList (new byte [3]), 99));
			Assert.Equal ("header block of 99 bytes, 3 available", io.Message);
			var c = new Continuation ();
			c.Start ();
			// A second Start on the same continuation raises a RuntimeException.
			var state = Assert.Throws<Java.Lang.RuntimeException> (() => c.Start ());
			Assert.Equal ("already started", state.Message);
		}

		[Fact]
		public void CSharpCallbackThatThrows_FailsTheJavaOperation_WithItsMessage ()
		{
			var src = new Source ();
			// The converter throws, yet the future still ends as done; Get then raises a Java
			// exception whose message holds the C# message.
			var future = new FutureOf (r => throw new InvalidOperationException ("convert failed"));
			future.SetParent (new ByteBufferListParser ().Parse (src));
			src.End (null);
			Assert.True (future.IsDone);
			var ex = Assert.ThrowsAny<Java.Lang.Exception> (() => future.Get ());
			Assert.Contains ("convert failed", ex.Message);
		}

		[Fact]
		public void FailedParse_FailsTheFuture_BadJsonOrAnEmitterError ()
		{
			// Truncated JSON fails only when the data ends, and the message names JSONException.
			var bad = Assert.ThrowsAny<Java.Lang.Exception> (() => Wait.Parse (new JSONObjectParser (), "{\"a\":").Get ());
			Assert.Contains ("JSONException", bad.Message);

			var src = new Source ();
			var f = new JSONObjectParser ().Parse (src);
			// Ending the emitter with an error fails the future, and the message is passed on.
			src.End (new ChunkedDataException ("connection reset"));
			Assert.True (f.IsDone);
			Assert.Contains ("connection reset", Assert.ThrowsAny<Java.Lang.Exception> (() => f.Get ()).Message);
		}

		[Fact]
		public void ParserWrite_OfAnotherJavaClass_FailsTheCast_AndNothingIsWritten ()
		{
			var json = new Org.Json.JSONObject ("{}");
			var sink = new Sink ();
			var done = new Done ();
			// Each parser gets an object of another Java class and throws InvalidCastException
			// before writing, so the sink stays empty and done is never called.
			Assert.Throws<InvalidCastException> (() => ((IAsyncParser) new JSONObjectParser ()).Write (sink, new ByteBufferList (new byte [1]), done));
			Assert.Throws<InvalidCastException> (() => ((IAsyncParser) new ByteBufferListParser ()).Write (sink, json, done));
			Assert.Throws<InvalidCastException> (() => ((IAsyncParser) new DocumentParser ()).Write (sink, json, done));
			Assert.Equal ("", sink.Text);
			Assert.Equal (0, done.Calls);
		}

		[Fact]
		public void Continuation_StopsAtAFailingStep_AndHandsItsErrorToTheCompletedCallback ()
		{
			var log = new List<string> ();
			var error = new ChunkedDataException ("step failed");
			var done = new Done ();
			// The first step completes with an error, so the second never runs, and the completed
			// callback gets that same error exactly once.
			new Continuation (done)
				.Add (new Step ((c, next) => { log.Add ("a"); next.OnCompleted (error); }))
				.Add (new Step ((c, next) => { log.Add ("b"); next.OnCompleted (null); }))
				.Start ();
			Assert.Same (error, done.Wait ());
			Assert.Equal (new [] { "a" }, log);
			Assert.Equal (1, done.Calls);
		}

		[Fact]
		public void WebSocketConnect_RefusedWithoutApiKey_ReportsTheErrorToCallbackAndFuture ()
		{
			using var dev = new SpeakerDevice (new [] { "Kitchen" }) { AnnounceInterval = TimeSpan.Zero };
			dev.Start ();
			var connected = new Connected ();
			// No X-Api-Key header: the connect callback must get an IOException and no websocket,
			// and the returned future must fail too.
			var future = AsyncHttpClient.DefaultInstance.Websocket (new AsyncHttpRequest (new Java.Net.URI (dev.WebSocketUrl), "GET"), null, connected);
			var (ex, ws) = Wait.For (connected.Result);
			Assert.IsAssignableFrom<Java.IO.IOException> (ex);
			Assert.Null (ws);
			Assert.ThrowsAny<Java.Lang.Exception> (() => future.Get ());
		}
	}
}
