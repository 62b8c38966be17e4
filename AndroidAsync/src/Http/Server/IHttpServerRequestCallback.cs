using Android.Runtime;

namespace AndroidAsync.Http.Server
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='HttpServerRequestCallback']"
	[Register ("com/elvavan/async/http/server/HttpServerRequestCallback", "", "AndroidAsync.Http.Server.IHttpServerRequestCallbackInvoker")]
	public interface IHttpServerRequestCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='HttpServerRequestCallback']/method[@name='onRequest' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.http.server.AsyncHttpServerRequest'] and parameter[2][@type='com.elvavan.async.http.server.AsyncHttpServerResponse']]"
		[Register ("onRequest", "(Lcom/elvavan/async/http/server/AsyncHttpServerRequest;Lcom/elvavan/async/http/server/AsyncHttpServerResponse;)V", "GetOnRequest_Lcom_elvavan_async_http_server_AsyncHttpServerRequest_Lcom_elvavan_async_http_server_AsyncHttpServerResponse_Handler:AndroidAsync.Http.Server.IHttpServerRequestCallbackInvoker, AndroidAsync")]
		void OnRequest (global::AndroidAsync.Http.Server.IAsyncHttpServerRequest request, global::AndroidAsync.Http.Server.IAsyncHttpServerResponse response);

	}
}
