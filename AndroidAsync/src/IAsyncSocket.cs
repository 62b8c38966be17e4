/*
 * Binds the Java AsyncSocket type as a managed interface that is both a data emitter and a data
 * sink, and adds a Server getter whose Register entry names a handler on IAsyncSocketInvoker.
 */
using System;
using Android.Runtime;

namespace AndroidAsync {

	[Register ("com/elvavan/async/AsyncSocket", "", "AndroidAsync.IAsyncSocketInvoker")]
	public interface IAsyncSocket : global::AndroidAsync.IDataEmitter, global::AndroidAsync.IDataSink
	{
		global::AndroidAsync.AsyncServer Server {
			[Register ("getServer", "()Lcom/elvavan/async/AsyncServer;", "GetGetServerHandler:AndroidAsync.IAsyncSocketInvoker, AndroidAsync")] get;
		}
	}
}
