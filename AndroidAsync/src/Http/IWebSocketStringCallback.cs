using System;
using Android.Runtime;

namespace AndroidAsync.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket.StringCallback']"
	[Register ("com/elvavan/async/http/WebSocket$StringCallback", "", "AndroidAsync.Http.IWebSocketStringCallbackInvoker")]
	public interface IWebSocketStringCallback : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket.StringCallback']/method[@name='onStringAvailable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onStringAvailable", "(Ljava/lang/String;)V", "GetOnStringAvailable_Ljava_lang_String_Handler:AndroidAsync.Http.IWebSocketStringCallbackInvoker, AndroidAsync")]
		void OnStringAvailable (string s);

	}
}
