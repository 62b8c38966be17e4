/*
 * Exposes a Java request-body type to managed code as an interface. Each member carries a Register
 * attribute that names the Java method, its JNI signature and a connector handler on the Invoker
 * class, which the binding runtime uses when Java calls into a managed implementation. Write sends
 * the body to a data sink and Parse reads one from a data emitter, and both report completion
 * through a callback. Length, ContentType and ReadFullyOnRequest describe the body to the caller.
 * The Java type parameter T is kept only in the JavaTypeParameters attribute, so Get returns a
 * plain Java.Lang.Object that callers must convert themselves.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http.Body
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']"
	[Register ("com/elvavan/async/http/body/AsyncHttpRequestBody", "", "AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker")]
	[global::Java.Interop.JavaTypeParameters (new [] { "T" })]
	public interface IAsyncHttpRequestBody : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']/method[@name='getContentType' and count(parameter)=0]"
		string ContentType {
			// The Register attribute sits on the getter because the Java side has only a
			// getContentType method and no setter. The signature "()Ljava/lang/String;" makes the
			// binding marshal the returned Java string into a managed string. If the Java method
			// name or this signature changed without the other, the two sides could no longer find
			// each other.
			[Register ("getContentType", "()Ljava/lang/String;", "GetGetContentTypeHandler:AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker, AndroidAsync")]
		global::Java.Lang.Object Get ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()I", "GetLengthHandler:AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker, AndroidAsync")]
		int Length ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']/method[@name='parse' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.DataEmitter'] and parameter[2][@type='com.elvavan.async.callback.CompletedCallback']]"
		[Register ("parse", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetParse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_Handler:AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker, AndroidAsync")]
		void Parse (global::AndroidAsync.IDataEmitter emitter, global::AndroidAsync.Callback.ICompletedCallback completed);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']/method[@name='readFullyOnRequest' and count(parameter)=0]"
		[Register ("readFullyOnRequest", "()Z", "GetReadFullyOnRequestHandler:AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker, AndroidAsync")]
		bool ReadFullyOnRequest ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.body']/interface[@name='AsyncHttpRequestBody']/method[@name='write' and count(parameter)=3 and parameter[1][@type='com.elvavan.async.http.AsyncHttpRequest'] and parameter[2][@type='com.elvavan.async.DataSink'] and parameter[3][@type='com.elvavan.async.callback.CompletedCallback']]"
		[Register ("write", "(Lcom/elvavan/async/http/AsyncHttpRequest;Lcom/elvavan/async/DataSink;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetWrite_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_Handler:AndroidAsync.Http.Body.IAsyncHttpRequestBodyInvoker, AndroidAsync")]
		void Write (global::AndroidAsync.Http.AsyncHttpRequest request, global::AndroidAsync.IDataSink sink, global::AndroidAsync.Callback.ICompletedCallback completed);

	}
}
