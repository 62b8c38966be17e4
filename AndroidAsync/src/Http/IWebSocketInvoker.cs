/*
 * Lets managed code use any Java object that implements the web socket interface, and lets Java
 * call a managed implementation of it. The constructor checks the handle against the interface
 * class and keeps a global reference to the object's actual class; each method ID is looked up on
 * that class once and cached per instance. Calls from managed code into Java put their arguments
 * in stack JValue arrays and free any temporary Java strings or arrays afterwards. For the members
 * that have one, a static Get...Handler builds and caches a delegate over an n_ method. That
 * method turns the Java handles back into managed objects and forwards the call. Dispose releases
 * the class reference.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[global::Android.Runtime.Register ("com/elvavan/async/http/WebSocket", DoNotGenerateAcw=true)]
	internal class IWebSocketInvoker : global::Java.Lang.Object, global::AndroidAsync.Http.IWebSocket {
		/// <summary>
		/// Taken once when the type is initialized. Validate's instance check is its only use.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/http/WebSocket");
		/// <summary>
		/// Global reference to the concrete class of the wrapped object. It is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Static helper that wraps a handle as IWebSocket with the ownership the caller gives.
		/// </summary>
		public static global::AndroidAsync.Http.IWebSocket GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor stores the handle. A mismatched object throws
		/// InvalidCastException naming its actual class and the web socket class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.http.WebSocket"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once, because the field is zeroed afterwards
		/// and later calls skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base constructor's argument, so the handle is checked before
		/// anything is stored.
		/// </summary>
		public IWebSocketInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class comes back as a local reference. A global copy is kept so it
			// outlives this constructor, and the local one is deleted right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IWebSocketInvoker); }
		}

		/// <summary>
		/// Cached delegate for Java calls to isBuffering. It is created on the first request.
		/// </summary>
		static Delegate cb_isBuffering;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name through interface registration, not by calls in this code. Every request
		/// after the first returns the same cached delegate.
		/// </summary>
		static Delegate GetIsBufferingHandler ()
		{
			if (cb_isBuffering == null)
				cb_isBuffering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBuffering);
			return cb_isBuffering;
		}

		/// <summary>
		/// JNI passes in the environment and the receiver. The receiver is mapped to its managed
		/// object without taking ownership, and its IsBuffering value is returned to Java as a
		/// boolean.
		/// </summary>
		static bool n_IsBuffering (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBuffering;
		}
#pragma warning restore 0169

		/// <summary>
		/// An instance field, not a static one, because the ID is looked up on this object's own
		/// class.
		/// </summary>
		IntPtr id_isBuffering;
		public unsafe bool IsBuffering {
			get {
				if (id_isBuffering == IntPtr.Zero)
					id_isBuffering = JNIEnv.GetMethodID (class_ref, "isBuffering", "()Z");
				// Calls the Java isBuffering on every read; the value is not cached here.
				return JNIEnv.CallBooleanMethod (Handle, id_isBuffering);
			}
		}

		static Delegate cb_getPongCallback;
#pragma warning disable 0169
		static Delegate GetGetPongCallbackHandler ()
		{
			if (cb_getPongCallback == null)
				cb_getPongCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPongCallback);
			return cb_getPongCallback;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed callback object into a new local reference that Java
		/// receives as the return value.
		/// </summary>
		static IntPtr n_GetPongCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPongCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getPongCallback;
		/// <summary>
		/// The Java return value is wrapped as IWebSocketPongCallback, which takes over its local
		/// reference.
		/// </summary>
		public unsafe global::AndroidAsync.Http.IWebSocketPongCallback GetPongCallback ()
		{
			if (id_getPongCallback == IntPtr.Zero)
				id_getPongCallback = JNIEnv.GetMethodID (class_ref, "getPongCallback", "()Lcom/elvavan/async/http/WebSocket$PongCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketPongCallback> (JNIEnv.CallObjectMethod (Handle, id_getPongCallback), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getSocket;
#pragma warning disable 0169
		static Delegate GetGetSocketHandler ()
		{
			if (cb_getSocket == null)
				cb_getSocket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSocket);
			return cb_getSocket;
		}

		/// <summary>
		/// Same shape as n_GetPongCallback, but it reads the managed Socket property and returns it
		/// to Java as a local reference.
		/// </summary>
		static IntPtr n_GetSocket (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Socket);
		}
#pragma warning restore 0169

		IntPtr id_getSocket;
		/// <summary>
		/// Asks Java for the socket on every read and wraps the result as IAsyncSocket.
		/// </summary>
		public unsafe global::AndroidAsync.IAsyncSocket Socket {
			get {
				if (id_getSocket == IntPtr.Zero)
					id_getSocket = JNIEnv.GetMethodID (class_ref, "getSocket", "()Lcom/elvavan/async/AsyncSocket;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (JNIEnv.CallObjectMethod (Handle, id_getSocket), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStringCallback;
#pragma warning disable 0169
		static Delegate GetGetStringCallbackHandler ()
		{
			if (cb_getStringCallback == null)
				cb_getStringCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStringCallback);
			return cb_getStringCallback;
		}

		/// <summary>
		/// Returns the managed object's string callback to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetStringCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetStringCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getStringCallback;
		/// <summary>
		/// The Java result is wrapped as IWebSocketStringCallback, which takes over its local
		/// reference.
		/// </summary>
		public unsafe global::AndroidAsync.Http.IWebSocketStringCallback GetStringCallback ()
		{
			if (id_getStringCallback == IntPtr.Zero)
				id_getStringCallback = JNIEnv.GetMethodID (class_ref, "getStringCallback", "()Lcom/elvavan/async/http/WebSocket$StringCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketStringCallback> (JNIEnv.CallObjectMethod (Handle, id_getStringCallback), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_ping_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPing_Ljava_lang_String_Handler ()
		{
			if (cb_ping_Ljava_lang_String_ == null)
				cb_ping_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Ping_Ljava_lang_String_);
			return cb_ping_Ljava_lang_String_;
		}

		/// <summary>
		/// The string argument belongs to the Java caller, so it is copied into a managed string
		/// without being deleted.
		/// </summary>
		static void n_Ping_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string s = JNIEnv.GetString (native_s, JniHandleOwnership.DoNotTransfer);
			__this.Ping (s);
		}
#pragma warning restore 0169

		IntPtr id_ping_Ljava_lang_String_;
		/// <summary>
		/// s is copied into a Java string, passed as the only argument and deleted in finally, even
		/// if ping throws.
		/// </summary>
		public unsafe void Ping (string s)
		{
			if (id_ping_Ljava_lang_String_ == IntPtr.Zero)
				id_ping_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "ping", "(Ljava/lang/String;)V");
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_s);
				JNIEnv.CallVoidMethod (Handle, id_ping_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

		static Delegate cb_send_arrayB;
#pragma warning disable 0169
		static Delegate GetSend_arrayBHandler ()
		{
			if (cb_send_arrayB == null)
				cb_send_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Send_arrayB);
			return cb_send_arrayB;
		}

		/// <summary>
		/// The Java array is copied into a managed array and passed to Send. It is then copied
		/// back, so any changes the managed Send makes show up in the caller's Java array. The copy
		/// back is skipped when the array is null.
		/// </summary>
		static void n_Send_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Send (bytes);
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		IntPtr id_send_arrayB;
		/// <summary>
		/// bytes is copied into a new Java array for the call. Afterwards the Java contents are
		/// copied back into bytes, so changes made on the Java side are kept, and then the array
		/// reference is deleted. Both steps are skipped when bytes is null.
		/// </summary>
		public unsafe void Send (byte[] bytes)
		{
			if (id_send_arrayB == IntPtr.Zero)
				id_send_arrayB = JNIEnv.GetMethodID (class_ref, "send", "([B)V");
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_bytes);
				JNIEnv.CallVoidMethod (Handle, id_send_arrayB, __args);
			} finally {
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		static Delegate cb_send_arrayBII;
#pragma warning disable 0169
		static Delegate GetSend_arrayBIIHandler ()
		{
			if (cb_send_arrayBII == null)
				cb_send_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_Send_arrayBII);
			return cb_send_arrayBII;
		}

		/// <summary>
		/// Same round trip as the one-argument form. offset and len arrive as plain ints and are
		/// passed on unchanged.
		/// </summary>
		static void n_Send_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes, int offset, int len)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] bytes = (byte[]) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.Send (bytes, offset, len);
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		IntPtr id_send_arrayBII;
		/// <summary>
		/// The whole array is copied, not just the slice. For a 10-byte array with offset 2 and len
		/// 4, all 10 bytes go to Java, and Java receives 2 and 4 as ints and chooses the range
		/// itself. All 10 bytes are copied back afterwards.
		/// </summary>
		public unsafe void Send (byte[] bytes, int offset, int len)
		{
			if (id_send_arrayBII == IntPtr.Zero)
				id_send_arrayBII = JNIEnv.GetMethodID (class_ref, "send", "([BII)V");
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_bytes);
				__args [1] = new JValue (offset);
				__args [2] = new JValue (len);
				JNIEnv.CallVoidMethod (Handle, id_send_arrayBII, __args);
			} finally {
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
			}
		}

		static Delegate cb_send_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_lang_String_Handler ()
		{
			if (cb_send_Ljava_lang_String_ == null)
				cb_send_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Send_Ljava_lang_String_);
			return cb_send_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed one without deleting the caller's reference, then
		/// forwards it to the managed Send.
		/// </summary>
		static void n_Send_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string s = JNIEnv.GetString (native_s, JniHandleOwnership.DoNotTransfer);
			__this.Send (s);
		}
#pragma warning restore 0169

		IntPtr id_send_Ljava_lang_String_;
		/// <summary>
		/// Sends text: one Java string argument, freed in finally.
		/// </summary>
		public unsafe void Send (string s)
		{
			if (id_send_Ljava_lang_String_ == IntPtr.Zero)
				id_send_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;)V");
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_s);
				JNIEnv.CallVoidMethod (Handle, id_send_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

		static Delegate cb_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_;
#pragma warning disable 0169
		static Delegate GetSetPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_Handler ()
		{
			if (cb_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_ == null)
				cb_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_);
			return cb_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_;
		}

		/// <summary>
		/// The callback handle is wrapped as IWebSocketPingCallback without ownership and handed to
		/// the managed SetPingCallback.
		/// </summary>
		static void n_SetPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Http.IWebSocketPingCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketPingCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetPingCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_;
		/// <summary>
		/// The callback object is passed as the only argument. No temporary Java reference is made,
		/// so there is nothing to free afterwards.
		/// </summary>
		public unsafe void SetPingCallback (global::AndroidAsync.Http.IWebSocketPingCallback callback)
		{
			if (id_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_ == IntPtr.Zero)
				id_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_ = JNIEnv.GetMethodID (class_ref, "setPingCallback", "(Lcom/elvavan/async/http/WebSocket$PingCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_setPingCallback_Lcom_elvavan_async_http_WebSocket_PingCallback_, __args);
		}

		static Delegate cb_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_;
#pragma warning disable 0169
		static Delegate GetSetPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_Handler ()
		{
			if (cb_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_ == null)
				cb_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_);
			return cb_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_;
		}

		/// <summary>
		/// Same pattern for the pong callback: the handle is wrapped without ownership and passed
		/// on.
		/// </summary>
		static void n_SetPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Http.IWebSocketPongCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketPongCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetPongCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_;
		/// <summary>
		/// Forwards the pong callback to Java's setPongCallback. GetPongCallback reads back
		/// whatever the Java side holds.
		/// </summary>
		public unsafe void SetPongCallback (global::AndroidAsync.Http.IWebSocketPongCallback callback)
		{
			if (id_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_ == IntPtr.Zero)
				id_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_ = JNIEnv.GetMethodID (class_ref, "setPongCallback", "(Lcom/elvavan/async/http/WebSocket$PongCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_setPongCallback_Lcom_elvavan_async_http_WebSocket_PongCallback_, __args);
		}

		static Delegate cb_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_;
#pragma warning disable 0169
		static Delegate GetSetStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_Handler ()
		{
			if (cb_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_ == null)
				cb_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_);
			return cb_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_;
		}

		/// <summary>
		/// Same pattern again for the string callback, which Java sets on a managed implementation.
		/// </summary>
		static void n_SetStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::AndroidAsync.Http.IWebSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Http.IWebSocketStringCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketStringCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetStringCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_;
		/// <summary>
		/// Forwards the string callback to Java's setStringCallback.
		/// </summary>
		public unsafe void SetStringCallback (global::AndroidAsync.Http.IWebSocketStringCallback callback)
		{
			if (id_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_ == IntPtr.Zero)
				id_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_ = JNIEnv.GetMethodID (class_ref, "setStringCallback", "(Lcom/elvavan/async/http/WebSocket$StringCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_setStringCallback_Lcom_elvavan_async_http_WebSocket_StringCallback_, __args);
		}

		/// <summary>
		/// Members from here on are only called from managed code into Java; this class defines no
		/// Java-to-managed handler for them.
		/// </summary>
		IntPtr id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		/// <summary>
		/// Sets the data callback on the Java object. GetDataCallback reads back whatever the Java
		/// side holds.
		/// </summary>
		public unsafe void SetDataCallback (global::AndroidAsync.Callback.IDataCallback callback)
		{
			if (id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == IntPtr.Zero)
				id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNIEnv.GetMethodID (class_ref, "setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_, __args);
		}

		IntPtr id_getDataCallback;
		public unsafe global::AndroidAsync.Callback.IDataCallback GetDataCallback ()
		{
			if (id_getDataCallback == IntPtr.Zero)
				id_getDataCallback = JNIEnv.GetMethodID (class_ref, "getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (JNIEnv.CallObjectMethod (Handle, id_getDataCallback), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_isChunked;
		public unsafe bool IsChunked {
			get {
				if (id_isChunked == IntPtr.Zero)
					id_isChunked = JNIEnv.GetMethodID (class_ref, "isChunked", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isChunked);
			}
		}

		IntPtr id_pause;
		/// <summary>
		/// Pause and Resume are void calls with no arguments. IsPaused asks the Java object instead
		/// of keeping that state here.
		/// </summary>
		public unsafe void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			JNIEnv.CallVoidMethod (Handle, id_pause);
		}

		IntPtr id_resume;
		public unsafe void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			JNIEnv.CallVoidMethod (Handle, id_resume);
		}

		IntPtr id_close;
		/// <summary>
		/// Close and End are separate Java methods. Each one is forwarded as it is, and this
		/// wrapper imposes no order between them.
		/// </summary>
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		IntPtr id_isPaused;
		/// <summary>
		/// Asks Java on every read whether the socket is paused.
		/// </summary>
		public unsafe bool IsPaused {
			get {
				if (id_isPaused == IntPtr.Zero)
					id_isPaused = JNIEnv.GetMethodID (class_ref, "isPaused", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isPaused);
			}
		}

		IntPtr id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		/// <summary>
		/// Each setter and getter in a pair like this has its own cached method ID, so the first
		/// call to either one looks up only its own method.
		/// </summary>
		public unsafe void SetEndCallback (global::AndroidAsync.Callback.ICompletedCallback callback)
		{
			if (id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}

		IntPtr id_getEndCallback;
		public unsafe global::AndroidAsync.Callback.ICompletedCallback GetEndCallback ()
		{
			if (id_getEndCallback == IntPtr.Zero)
				id_getEndCallback = JNIEnv.GetMethodID (class_ref, "getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getEndCallback), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_getServer;
		/// <summary>
		/// Wraps whatever server object Java returns, on every read.
		/// </summary>
		public unsafe global::AndroidAsync.AsyncServer Server {
			get {
				if (id_getServer == IntPtr.Zero)
					id_getServer = JNIEnv.GetMethodID (class_ref, "getServer", "()Lcom/elvavan/async/AsyncServer;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.AsyncServer> (JNIEnv.CallObjectMethod (Handle, id_getServer), JniHandleOwnership.TransferLocalRef);
			}
		}

		IntPtr id_charset;
		/// <summary>
		/// Charset is a method, not a property. It returns the Java string result converted to a
		/// managed string.
		/// </summary>
		public unsafe string Charset ()
		{
			if (id_charset == IntPtr.Zero)
				id_charset = JNIEnv.GetMethodID (class_ref, "charset", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_charset), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_write_Lcom_elvavan_async_ByteBufferList_;
		/// <summary>
		/// bb is passed as its Java object reference, in a single-element argument array.
		/// </summary>
		public unsafe void Write (global::AndroidAsync.ByteBufferList bb)
		{
			if (id_write_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/ByteBufferList;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bb);
			JNIEnv.CallVoidMethod (Handle, id_write_Lcom_elvavan_async_ByteBufferList_, __args);
		}

		IntPtr id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		/// <summary>
		/// The handler is forwarded to setWriteableCallback. GetWriteableCallback wraps whatever
		/// the Java side returns.
		/// </summary>
		public unsafe void SetWriteableCallback (global::AndroidAsync.Callback.IWritableCallback handler)
		{
			if (id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == IntPtr.Zero)
				id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNIEnv.GetMethodID (class_ref, "setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (handler);
			JNIEnv.CallVoidMethod (Handle, id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_, __args);
		}

		IntPtr id_getWriteableCallback;
		public unsafe global::AndroidAsync.Callback.IWritableCallback GetWriteableCallback ()
		{
			if (id_getWriteableCallback == IntPtr.Zero)
				id_getWriteableCallback = JNIEnv.GetMethodID (class_ref, "getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (JNIEnv.CallObjectMethod (Handle, id_getWriteableCallback), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_isOpen;
		/// <summary>
		/// IsOpen asks Java each time it is read.
		/// </summary>
		public unsafe bool IsOpen {
			get {
				if (id_isOpen == IntPtr.Zero)
					id_isOpen = JNIEnv.GetMethodID (class_ref, "isOpen", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isOpen);
			}
		}

		IntPtr id_end;
		public unsafe void End ()
		{
			if (id_end == IntPtr.Zero)
				id_end = JNIEnv.GetMethodID (class_ref, "end", "()V");
			JNIEnv.CallVoidMethod (Handle, id_end);
		}

		IntPtr id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		/// <summary>
		/// Stores the closed callback on the Java object through setClosedCallback.
		/// </summary>
		public unsafe void SetClosedCallback (global::AndroidAsync.Callback.ICompletedCallback handler)
		{
			if (id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setClosedCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (handler);
			JNIEnv.CallVoidMethod (Handle, id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}

		IntPtr id_getClosedCallback;
		/// <summary>
		/// Wraps the Java closed callback as ICompletedCallback, taking over its local reference.
		/// </summary>
		public unsafe global::AndroidAsync.Callback.ICompletedCallback GetClosedCallback ()
		{
			if (id_getClosedCallback == IntPtr.Zero)
				id_getClosedCallback = JNIEnv.GetMethodID (class_ref, "getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getClosedCallback), JniHandleOwnership.TransferLocalRef);
		}
	}
}
