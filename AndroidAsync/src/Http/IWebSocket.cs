using Android.Runtime;

namespace AndroidAsync.Http
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']"
	[Register ("com/elvavan/async/http/WebSocket", "", "AndroidAsync.Http.IWebSocketInvoker")]
	public interface IWebSocket : global::AndroidAsync.IAsyncSocket, global::AndroidAsync.IDataEmitter
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='isBuffering' and count(parameter)=0]"
		bool IsBuffering {
			// The Java side declares isBuffering as a method, and the binding exposes it as a
			// read-only property, so the Register attribute sits on the get accessor. The JNI
			// signature "()Z" means no arguments and a Java boolean result, and it must stay
			// paired with the C# bool. The third string names the handler on IWebSocketInvoker
			// that is used when a managed class implements this interface and Java calls into it.
			// Renaming either side breaks that lookup at runtime rather than at compile time.
			[Register ("isBuffering", "()Z", "GetIsBufferingHandler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='getPongCallback' and count(parameter)=0]"
		[Register ("getPongCallback", "()Lcom/elvavan/async/http/WebSocket$PongCallback;", "GetGetPongCallbackHandler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		global::AndroidAsync.Http.IWebSocketPongCallback GetPongCallback ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='getSocket' and count(parameter)=0]"
		global::AndroidAsync.IAsyncSocket Socket {
			// getSocket returns the Java AsyncSocket interface, bound as IAsyncSocket. IWebSocket
			// itself also extends IAsyncSocket. The same Java name getSocket is registered again
			// on IAsyncHttpServerRequest and IAsyncSocketWrapper, and each registration points at
			// its own invoker. This connector string must therefore keep naming IWebSocketInvoker.
			[Register ("getSocket", "()Lcom/elvavan/async/AsyncSocket;", "GetGetSocketHandler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='getStringCallback' and count(parameter)=0]"
		[Register ("getStringCallback", "()Lcom/elvavan/async/http/WebSocket$StringCallback;", "GetGetStringCallbackHandler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		global::AndroidAsync.Http.IWebSocketStringCallback GetStringCallback ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='ping' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ping", "(Ljava/lang/String;)V", "GetPing_Ljava_lang_String_Handler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void Ping (string @string);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='send' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("send", "([B)V", "GetSend_arrayBHandler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void Send (byte[] bytes);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='send' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("send", "([BII)V", "GetSend_arrayBIIHandler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void Send (byte[] bytes, int offset, int len);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='send' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("send", "(Ljava/lang/String;)V", "GetSend_Ljava_lang_String_Handler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void Send (string @string);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='setPingCallback' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.http.WebSocket.PingCallback']]"
		[Register ("setPingCallback", "(Lcom/elvavan/async/http/WebSocket$PingCallback;)V", "GetSetPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_Handler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void SetPingCallback (global::AndroidAsync.Http.IWebSocketPingCallback callback);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='setPongCallback' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.http.WebSocket.PongCallback']]"
		[Register ("setPongCallback", "(Lcom/elvavan/async/http/WebSocket$PongCallback;)V", "GetSetPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_Handler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void SetPongCallback (global::AndroidAsync.Http.IWebSocketPongCallback callback);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/interface[@name='WebSocket']/method[@name='setStringCallback' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.http.WebSocket.StringCallback']]"
		[Register ("setStringCallback", "(Lcom/elvavan/async/http/WebSocket$StringCallback;)V", "GetSetStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_Handler:AndroidAsync.Http.IWebSocketInvoker, AndroidAsync")]
		void SetStringCallback (global::AndroidAsync.Http.IWebSocketStringCallback callback);

	}
}
