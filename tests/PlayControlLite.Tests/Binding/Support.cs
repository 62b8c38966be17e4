// C# implementations of the binding's Java interfaces, used by the binding tests as a caller would write them.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using AndroidAsync;
using AndroidAsync.Callback;
using AndroidAsync.Future;
using AndroidAsync.Http;
using Xunit;

namespace PlayControlLite.Tests.Binding {

	/// <summary>
	/// Shared time limit for every wait in the binding tests, so a callback that never fires fails
	/// the test rather than hanging it.
	/// </summary>
	static class Wait {
		public const int Ms = 10000;

		public static T For<T> (TaskCompletionSource<T> t)
		{
			// Task.Wait returns false once Ms (10 seconds) passes, which fails the assert; reading
			// Result afterwards does not block.
			Assert.True (t.Task.Wait (Ms), "timed out");
			return t.Task.Result;
		}

		// Runs a blocking call (e.g. IFuture.Get) with the time limit; its exception is rethrown as is.
		public static T Call<T> (Func<T> f)
		{
			var t = Task.Run (f);
			// WaitAny returns 0 only when the call finished first; index 1 means the delay won,
			// and the blocked call is left running in the background.
			Assert.True (Task.WaitAny (t, Task.Delay (Ms)) == 0, "timed out");
			// GetAwaiter().GetResult is used instead of Result, which would wrap a failure in an
			// AggregateException.
			return t.GetAwaiter ().GetResult ();
		}

		/// <summary>
		/// The parser must get the source before any chunk is fed, because Feed calls the data
		/// callback that Parse registers; End(null) then reports a normal end. The future is
		/// returned after all input is in, so it may already be done.
		/// </summary>
		public static IFuture Parse (AndroidAsync.Parser.IAsyncParser p, params string [] chunks)
		{
			var src = new Source ();
			var f = p.Parse (src);
			foreach (var c in chunks)
				src.Feed (c);
			src.End (null);
			return f;
		}
	}

	// A data emitter fed by the test.
	sealed class Source : Java.Lang.Object, IDataEmitter {
		/// <summary>
		/// Both callbacks are set by the code reading this emitter; Feed and End call them straight
		/// away on the test's own thread.
		/// </summary>
		IDataCallback data;
		ICompletedCallback end;
		/// <summary>
		/// Only reported through IsPaused; Feed does not check it, so data is still delivered while
		/// paused.
		/// </summary>
		bool paused;

		public void Feed (string s) => data.OnDataAvailable (this, new ByteBufferList (Encoding.UTF8.GetBytes (s)));
		public void End (Java.Lang.Exception ex) => end.OnCompleted (ex);
		public void SetDataCallback (IDataCallback callback) => data = callback;
		public IDataCallback GetDataCallback () => data;
		public bool IsChunked => false;
		public void Pause () => paused = true;
		public void Resume () => paused = false;
		public void Close () { }
		public bool IsPaused => paused;
		public void SetEndCallback (ICompletedCallback callback) => end = callback;
		public ICompletedCallback GetEndCallback () => end;
		public AsyncServer Server => null;
		public string Charset () => "UTF-8";
	}

	// A data sink that keeps what is written; Fail makes Write throw.
	sealed class Sink : Java.Lang.Object, IDataSink {
		/// <summary>
		/// Collects every successful write in order; Text decodes the whole buffer as UTF-8 each
		/// time it is read.
		/// </summary>
		readonly MemoryStream got = new MemoryStream ();
		IWritableCallback writeable;
		ICompletedCallback closed;
		public Java.Lang.Exception Fail;
		public bool Ended;

		public string Text => Encoding.UTF8.GetString (got.ToArray ());
		/// <summary>
		/// Close and Writeable let the test fire the callbacks that the code under test registered.
		/// </summary>
		public void Close (Java.Lang.Exception ex) => closed.OnCompleted (ex);
		public void Writeable () => writeable.OnWriteable ();

		public void Write (ByteBufferList bb)
		{
			// Checked before anything is stored, so a failed write leaves the collected text
			// unchanged.
			if (Fail != null)
				throw Fail;
			got.Write (bb.GetAllByteArray ());
		}

		public void SetWriteableCallback (IWritableCallback handler) => writeable = handler;
		public IWritableCallback GetWriteableCallback () => writeable;
		/// <summary>
		/// Only End clears IsOpen; Close leaves it true.
		/// </summary>
		public bool IsOpen => !Ended;
		public void End () => Ended = true;
		public void SetClosedCallback (ICompletedCallback handler) => closed = handler;
		public ICompletedCallback GetClosedCallback () => closed;
		public AsyncServer Server => null;
	}

	sealed class Done : Java.Lang.Object, ICompletedCallback {
		/// <summary>
		/// Keeps the first exception passed in, null meaning success, while Calls counts every call
		/// so a test can check the callback ran exactly once.
		/// </summary>
		public readonly TaskCompletionSource<Java.Lang.Exception> Result = new TaskCompletionSource<Java.Lang.Exception> ();
		public int Calls;

		public void OnCompleted (Java.Lang.Exception ex)
		{
			Calls++;
			Result.TrySetResult (ex);
		}

		/// <summary>
		/// The class name is qualified because this method's own name hides the Wait class.
		/// </summary>
		public Java.Lang.Exception Wait () => Binding.Wait.For (Result);
	}

	sealed class Step : Java.Lang.Object, IContinuationCallback {
		readonly Action<Continuation, ICompletedCallback> f;
		public Step (Action<Continuation, ICompletedCallback> f) => this.f = f;
		public void OnContinue (Continuation continuation, ICompletedCallback next) => f (continuation, next);
	}

	sealed class Data : Java.Lang.Object, IDataCallback {
		readonly Action<ByteBufferList> f;
		public Data (Action<ByteBufferList> f) => this.f = f;
		public void OnDataAvailable (IDataEmitter emitter, ByteBufferList bb) => f (bb);
	}

	sealed class Runnable : Java.Lang.Object, Java.Lang.IRunnable {
		readonly Action f;
		public Runnable (Action f) => this.f = f;
		public void Run () => f ();
	}

	sealed class Writable : Java.Lang.Object, IWritableCallback {
		public int Calls;
		public void OnWriteable () => Calls++;
	}

	sealed class FutureOf : ConvertFuture {
		readonly Func<Java.Lang.Object, IFuture> f;
		public FutureOf (Func<Java.Lang.Object, IFuture> f) => this.f = f;
		protected override IFuture Convert (Java.Lang.Object result) => f (result);
	}

	// A future that is done from the start, as a caller's own; it keeps the parent Java hands it.
	sealed class Ready : Java.Lang.Object, IDependentFuture {
		public ICancellable Parent;
		/// <summary>
		/// Returns itself after storing the parent, so a test can later check which parent was
		/// handed in.
		/// </summary>
		public IDependentCancellable SetParent (ICancellable parent) { Parent = parent; return this; }
		public Java.Lang.Object Get () => null;
		public Java.Lang.Object TryGet () => null;
		public bool Cancel () => false;
		public bool IsDone => true;
		public bool IsCancelled => false;
	}

	sealed class Texts : Java.Lang.Object, IWebSocketStringCallback, IWebSocketPongCallback {
		/// <summary>
		/// Plain messages and pongs land in one queue in arrival order; the "pong " prefix tells
		/// them apart.
		/// </summary>
		public readonly System.Collections.Concurrent.BlockingCollection<string> Got = new System.Collections.Concurrent.BlockingCollection<string> ();
		public void OnStringAvailable (string s) => Got.Add (s);
		public void OnPongReceived (string s) => Got.Add ("pong " + s);

		public string Next ()
		{
			Assert.True (Got.TryTake (out var s, Wait.Ms), "timed out");
			return s;
		}
	}

	sealed class Connected : Java.Lang.Object, AsyncHttpClient.IWebSocketConnectCallback {
		/// <summary>
		/// Only the first completion is kept; later calls are ignored by TrySetResult.
		/// </summary>
		public readonly TaskCompletionSource<(Java.Lang.Exception, IWebSocket)> Result = new TaskCompletionSource<(Java.Lang.Exception, IWebSocket)> ();
		public void OnCompleted (Java.Lang.Exception ex, IWebSocket webSocket) => Result.TrySetResult ((ex, webSocket));
	}
}
