using System;
using Android.Runtime;

namespace AndroidAsync.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket.PongCallback']"
	[Register ("com/elvavan/async/http/WebSocket$PongCallback", "", "AndroidAsync.Http.IWebSocketPongCallbackInvoker")]
	public interface IWebSocketPongCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket.PongCallback']/method[@name='onPongReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPongReceived", "(Ljava/lang/String;)V", "GetOnPongReceived_Ljava_lang_String_Handler:AndroidAsync.Http.IWebSocketPongCallbackInvoker, AndroidAsync")]
		void OnPongReceived (string @string);

	}
}
