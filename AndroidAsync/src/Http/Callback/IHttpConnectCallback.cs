using System;
using Android.Runtime;

namespace AndroidAsync.Http.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.callback']/interface[@name='HttpConnectCallback']"
	[Register ("com/elvavan/async/http/callback/HttpConnectCallback", "", "AndroidAsync.Http.Callback.IHttpConnectCallbackInvoker")]
	public interface IHttpConnectCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.callback']/interface[@name='HttpConnectCallback']/method[@name='onConnectCompleted' and count(parameter)=2 and parameter[1][@type='java.lang.Exception'] and parameter[2][@type='com.elvavan.async.http.AsyncHttpResponse']]"
		[Register ("onConnectCompleted", "(Ljava/lang/Exception;Lcom/elvavan/async/http/AsyncHttpResponse;)V", "GetOnConnectCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_AsyncHttpResponse_Handler:AndroidAsync.Http.Callback.IHttpConnectCallbackInvoker, AndroidAsync")]
		void OnConnectCompleted (global::Java.Lang.Exception ex, global::AndroidAsync.Http.IAsyncHttpResponse response);

	}
}
