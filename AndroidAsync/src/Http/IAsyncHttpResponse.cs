/*
 * Maps a Java response interface to managed code and adds no members to IDataEmitter.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[Register ("com/elvavan/async/http/AsyncHttpResponse", "", "AndroidAsync.Http.IAsyncHttpResponseInvoker")]
	public interface IAsyncHttpResponse : global::AndroidAsync.IDataEmitter
	{
	}
}
