using System;
using Android.Runtime;

namespace AndroidAsync.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket.PingCallback']"
	[Register ("com/elvavan/async/http/WebSocket$PingCallback", "", "AndroidAsync.Http.IWebSocketPingCallbackInvoker")]
	public interface IWebSocketPingCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket.PingCallback']/method[@name='onPingReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onPingReceived", "(Ljava/lang/String;)V", "GetOnPingReceived_Ljava_lang_String_Handler:AndroidAsync.Http.IWebSocketPingCallbackInvoker, AndroidAsync")]
		void OnPingReceived (string @string);

	}
}
