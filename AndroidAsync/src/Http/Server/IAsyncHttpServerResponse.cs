/*
 * Binds the Java AsyncHttpServerResponse type as a managed interface that combines a data sink
 * with a completed callback and adds nothing else.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http.Server {

	[Register ("com/elvavan/async/http/server/AsyncHttpServerResponse", "", "AndroidAsync.Http.Server.IAsyncHttpServerResponseInvoker")]
	public interface IAsyncHttpServerResponse : global::AndroidAsync.IDataSink, global::AndroidAsync.Callback.ICompletedCallback
	{
	}
}
