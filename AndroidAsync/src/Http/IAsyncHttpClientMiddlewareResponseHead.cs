/*
 * Empty managed interface mapped to a Java interface; Register names the invoker that wraps Java
 * instances.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[Register ("com/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead", "", "AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHeadInvoker")]
	public interface IAsyncHttpClientMiddlewareResponseHead : IJavaObject
	{
	}
}
