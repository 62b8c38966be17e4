using Android.Runtime;

namespace AndroidAsync.Http.Callback
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.callback']/interface[@name='RequestCallback']"
	[Register ("com/elvavan/async/http/callback/RequestCallback", "", "AndroidAsync.Http.Callback.IRequestCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new [] { "T" })]
	public interface IRequestCallback : global::AndroidAsync.Callback.IResultCallback
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.callback']/interface[@name='RequestCallback']/method[@name='onConnect' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.http.AsyncHttpResponse']]"
		[Register ("onConnect", "(Lcom/elvavan/async/http/AsyncHttpResponse;)V", "GetOnConnect_Lcom_elvavan_async_http_AsyncHttpResponse_Handler:AndroidAsync.Http.Callback.IRequestCallbackInvoker, AndroidAsync")]
		void OnConnect (global::AndroidAsync.Http.IAsyncHttpResponse response);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.callback']/interface[@name='RequestCallback']/method[@name='onProgress' and count(parameter)=3 and parameter[1][@type='com.elvavan.async.http.AsyncHttpResponse'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("onProgress", "(Lcom/elvavan/async/http/AsyncHttpResponse;JJ)V", "GetOnProgress_Lcom_elvavan_async_http_AsyncHttpResponse_JJHandler:AndroidAsync.Http.Callback.IRequestCallbackInvoker, AndroidAsync")]
		void OnProgress (global::AndroidAsync.Http.IAsyncHttpResponse response, long downloaded, long total);

	}
}
