/*
 * Lets managed code reach a Java HTTP client through JNI: it can fetch the shared default client
 * and open a web socket connection. Each call looks up its JNI method ID once and caches it, puts
 * the arguments into a stack-allocated JValue array, calls the Java method and wraps the returned
 * handle in a managed object. The nested callback interface carries the connection result both
 * ways. Java can reach a managed implementation through the invoker's registered static handler,
 * and managed code can call a Java implementation through the invoker's OnCompleted.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	/// <summary>
	/// Register ties this type to the named Java class. DoNotGenerateAcw means no Java callable
	/// wrapper is made for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/http/AsyncHttpClient", DoNotGenerateAcw=true)]
	public sealed class AsyncHttpClient : global::Java.Lang.Object {
		/// <summary>
		/// Cached Java class reference. It starts at zero and is filled by the first FindClass call
		/// made through class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The cache is passed by ref, so the class is looked up once and later reads return the
		/// stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/http/AsyncHttpClient", ref java_class_handle); }
		}

		/// <summary>
		/// These two members tell the Java.Lang.Object base which Java class and which managed type
		/// this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AsyncHttpClient); }
		}

		/// <summary>
		/// Wraps an existing Java object handle. transfer says whether the wrapper takes over the
		/// caller's reference. It is internal because instances are obtained from Java, not built
		/// by callers.
		/// </summary>
		internal AsyncHttpClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the static getDefaultInstance, resolved on first read and then reused.
		/// </summary>
		static IntPtr id_getDefaultInstance;
		public static unsafe global::AndroidAsync.Http.AsyncHttpClient DefaultInstance {
			[Register ("getDefaultInstance", "()Lcom/elvavan/async/http/AsyncHttpClient;", "")]
			get {
				if (id_getDefaultInstance == IntPtr.Zero)
					id_getDefaultInstance = JNIEnv.GetStaticMethodID (class_ref, "getDefaultInstance", "()Lcom/elvavan/async/http/AsyncHttpClient;");
				// Every read calls Java again. TransferLocalRef gives the returned local reference
				// to the wrapper, so the caller has nothing left to delete.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpClient> (JNIEnv.CallStaticObjectMethod (class_ref, id_getDefaultInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached instance method ID for websocket. The long name spells out the Java parameter
		/// types so that overloads keep separate caches.
		/// </summary>
		static IntPtr id_websocket_Lcom_elvavan_async_http_AsyncHttpRequest_Ljava_lang_String_Lcom_elvavan_async_http_AsyncHttpClient_WebSocketConnectCallback_;
		[Register ("websocket", "(Lcom/elvavan/async/http/AsyncHttpRequest;Ljava/lang/String;Lcom/elvavan/async/http/AsyncHttpClient$WebSocketConnectCallback;)Lcom/elvavan/async/future/Future;", "")]
		public unsafe global::AndroidAsync.Future.IFuture Websocket (global::AndroidAsync.Http.AsyncHttpRequest req, string protocol, global::AndroidAsync.Http.AsyncHttpClient.IWebSocketConnectCallback callback)
		{
			if (id_websocket_Lcom_elvavan_async_http_AsyncHttpRequest_Ljava_lang_String_Lcom_elvavan_async_http_AsyncHttpClient_WebSocketConnectCallback_ == IntPtr.Zero)
				id_websocket_Lcom_elvavan_async_http_AsyncHttpRequest_Ljava_lang_String_Lcom_elvavan_async_http_AsyncHttpClient_WebSocketConnectCallback_ = JNIEnv.GetMethodID (class_ref, "websocket", "(Lcom/elvavan/async/http/AsyncHttpRequest;Ljava/lang/String;Lcom/elvavan/async/http/AsyncHttpClient$WebSocketConnectCallback;)Lcom/elvavan/async/future/Future;");
			// protocol is copied into a new Java string. The finally block deletes that local
			// reference even when the Java call throws.
			IntPtr native_protocol = JNIEnv.NewString (protocol);
			try {
				// Arguments go in signature order: request, protocol string, callback. The array
				// lives on the stack and is gone when the method returns.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (req);
				__args [1] = new JValue (native_protocol);
				__args [2] = new JValue (callback);
				// The Java future that comes back is wrapped as IFuture, which takes over the
				// returned local reference.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallObjectMethod (Handle, id_websocket_Lcom_elvavan_async_http_AsyncHttpRequest_Ljava_lang_String_Lcom_elvavan_async_http_AsyncHttpClient_WebSocketConnectCallback_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_protocol);
			}
		}

		/// <summary>
		/// The third Register argument names the invoker class used when a Java object implementing
		/// this interface is handed to managed code.
		/// </summary>
		[Register ("com/elvavan/async/http/AsyncHttpClient$WebSocketConnectCallback", "", "AndroidAsync.Http.AsyncHttpClient+IWebSocketConnectCallbackInvoker")]
		public interface IWebSocketConnectCallback : IJavaObject
		{
			/// <summary>
			/// The connector string names the invoker's static handler method, through which Java
			/// calls reach a managed implementation.
			/// </summary>
			[Register ("onCompleted", "(Ljava/lang/Exception;Lcom/elvavan/async/http/WebSocket;)V", "GetOnCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_Handler:AndroidAsync.Http.AsyncHttpClient+IWebSocketConnectCallbackInvoker, AndroidAsync")]
			void OnCompleted (global::Java.Lang.Exception ex, global::AndroidAsync.Http.IWebSocket webSocket);
		}

		/// <summary>
		/// Adapts a Java object that implements the callback interface, so managed code can call
		/// OnCompleted on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/elvavan/async/http/AsyncHttpClient$WebSocketConnectCallback", DoNotGenerateAcw=true)]
		internal class IWebSocketConnectCallbackInvoker : global::Java.Lang.Object, global::AndroidAsync.Http.AsyncHttpClient.IWebSocketConnectCallback {
			/// <summary>
			/// Reference to the interface's Java class, taken when the type is initialized.
			/// Validate is the only place that uses it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/http/AsyncHttpClient$WebSocketConnectCallback");
			/// <summary>
			/// Global reference to the wrapped object's own Java class. Method IDs are looked up on
			/// it, which is why the ID fields here belong to each instance.
			/// </summary>
			IntPtr class_ref;

			public static global::AndroidAsync.Http.AsyncHttpClient.IWebSocketConnectCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpClient.IWebSocketConnectCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle. An object of the wrong type
			/// therefore fails at once with InvalidCastException naming both classes.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.http.AsyncHttpClient.WebSocketConnectCallback"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes it, so a second Dispose skips the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IWebSocketConnectCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference. It is promoted to a global one that
				// outlives the constructor, and the local one is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IWebSocketConnectCallbackInvoker); }
			}

			/// <summary>
			/// Delegate cache. It is built on the first request and held in a static field, so
			/// every request gets the same delegate and it stays reachable.
			/// </summary>
			static Delegate cb_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_;
#pragma warning disable 0169
			/// <summary>
			/// Reached by name through the connector string on the interface's OnCompleted; nothing
			/// in this code calls it directly.
			/// </summary>
			static Delegate GetOnCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_Handler ()
			{
				if (cb_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_ == null)
					cb_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_);
				return cb_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_;
			}

			/// <summary>
			/// Entry point for Java calling onCompleted on a managed implementation. Every handle
			/// is wrapped with DoNotTransfer because references passed into a native call belong to
			/// the caller.
			/// </summary>
			static void n_OnCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ex, IntPtr native_webSocket)
			{
				global::AndroidAsync.Http.AsyncHttpClient.IWebSocketConnectCallback __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpClient.IWebSocketConnectCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Exception ex = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_ex, JniHandleOwnership.DoNotTransfer);
				global::AndroidAsync.Http.IWebSocket webSocket = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (native_webSocket, JniHandleOwnership.DoNotTransfer);
				// Forwards to the managed object that stands behind native__this.
				__this.OnCompleted (ex, webSocket);
			}
#pragma warning restore 0169

			IntPtr id_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_;
			/// <summary>
			/// Calls the Java object's onCompleted, passing the exception and the socket as its two
			/// arguments.
			/// </summary>
			public unsafe void OnCompleted (global::Java.Lang.Exception ex, global::AndroidAsync.Http.IWebSocket webSocket)
			{
				if (id_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_ == IntPtr.Zero)
					id_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Ljava/lang/Exception;Lcom/elvavan/async/http/WebSocket;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (ex);
				__args [1] = new JValue (webSocket);
				JNIEnv.CallVoidMethod (Handle, id_onCompleted_Ljava_lang_Exception_Lcom_elvavan_async_http_WebSocket_, __args);
			}
		}
	}
}
