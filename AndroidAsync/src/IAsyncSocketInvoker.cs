/*
 * Lets C# code drive a Java object that implements the com.elvavan.async AsyncSocket interface,
 * and lets a managed IAsyncSocket be reached from raw JNI calls. The constructor first checks the
 * handle against the interface class, then pins a global reference to the object's concrete
 * runtime class. Each public member looks up its Java method ID against that class on first use,
 * caches it per instance, and invokes it on Handle. Each static n_* method works the other way: it
 * resolves the managed object behind a native pointer, forwards the call, and turns any result
 * back into a JNI value. The Get*Handler methods build those entry points as delegates once and
 * keep them in static fields.
 */
using System;
using Android.Runtime;

namespace AndroidAsync
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async']/interface[@name='AsyncSocket']"
	[global::Android.Runtime.Register ("com/elvavan/async/AsyncSocket", DoNotGenerateAcw=true)]
	internal class IAsyncSocketInvoker : global::Java.Lang.Object, global::AndroidAsync.IAsyncSocket {
		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, not the interface
		/// class. Every GetMethodID call below resolves against it, so it must stay valid for as
		/// long as any method is called. The constructor sets it and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited static GetObject so the lookup returns the interface type. The
		/// handle and its ownership mode go straight to Java.Lang.Object.GetObject, which finds or
		/// creates the managed wrapper.
		/// </summary>
		public static new global::AndroidAsync.IAsyncSocket GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (handle, transfer);
		}
		
		/// <summary>
		/// Runs inside the constructor's base-call argument, so a handle whose object does not
		/// implement AsyncSocket throws InvalidCastException before the base class takes ownership
		/// of it. The message names the object's actual Java class, found through
		/// GetClassNameFromInstance.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.AsyncSocket"));
			return handle;
		}
		
		/// <summary>
		/// Deletes the class global reference only if one is held, then zeroes the field, so a
		/// second Dispose call does not delete the same reference twice. The object handle itself
		/// is released afterwards by the base Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate is evaluated before the base constructor runs, so by the time the body
		/// executes, Handle is known to be an AsyncSocket instance and its class can be queried.
		/// </summary>
		public IAsyncSocketInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only in the current JNI
			// frame. It is promoted to a global reference so later calls from any frame or thread
			// can use it, and the local copy is deleted so it does not take up a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Supplies the pinned runtime class to the Java.Lang.Object base, which uses it together
		/// with ThresholdType for this wrapper's method dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Pairs with ThresholdClass, naming this invoker as the managed type that matches
		/// class_ref.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (IAsyncSocketInvoker); }
		}
		/// <summary>
		/// Cached delegate for the native entry point of getServer. It is static, so every instance
		/// shares one delegate, and it stays null until GetGetServerHandler first runs.
		/// </summary>
		static Delegate cb_getServer;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper delegate on the first call and returns the same instance after that.
		/// JNINativeWrapper.CreateDelegate wraps n_GetServer so it can be handed to native code as
		/// a callable entry.
		/// </summary>
		static Delegate GetGetServerHandler ()
		{
			if (cb_getServer == null)
				cb_getServer = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetServer));
			return cb_getServer;
		}

		/// <summary>
		/// native__this belongs to the JNI caller, so DoNotTransfer leaves its release to that
		/// caller. The managed Server value is turned into a new local JNI handle, the form a
		/// native method returns to Java.
		/// </summary>
		static IntPtr n_GetServer (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Server);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getServer, looked up once per instance against class_ref on the first read
		/// of Server. A zero value means it has not been looked up yet.
		/// </summary>
		IntPtr id_getServer;
		public global::AndroidAsync.AsyncServer Server {
			get {
				if (id_getServer == IntPtr.Zero)
					id_getServer = JNIEnv.GetMethodID (class_ref, "getServer", "()Lcom/elvavan/async/AsyncServer;");
				// CallObjectMethod returns a local reference. TransferLocalRef hands it to the
				// resulting AsyncServer wrapper, which then owns it and releases it, so this line
				// frees nothing itself.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.AsyncServer> (JNIEnv.CallObjectMethod (Handle, id_getServer), JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate cb_isChunked;
#pragma warning disable 0169
		static Delegate GetIsChunkedHandler ()
		{
			if (cb_isChunked == null)
				cb_isChunked = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsChunked));
			return cb_isChunked;
		}

		/// <summary>
		/// Same pattern as n_GetServer, but a managed bool can be returned directly, with no handle
		/// conversion.
		/// </summary>
		static bool n_IsChunked (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsChunked;
		}
#pragma warning restore 0169

		IntPtr id_isChunked;
		/// <summary>
		/// The "()Z" signature selects a no-argument Java method that returns boolean, which is why
		/// CallBooleanMethod is used.
		/// </summary>
		public bool IsChunked {
			get {
				if (id_isChunked == IntPtr.Zero)
					id_isChunked = JNIEnv.GetMethodID (class_ref, "isChunked", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isChunked);
			}
		}
		static Delegate cb_isPaused;
#pragma warning disable 0169
		static Delegate GetIsPausedHandler ()
		{
			if (cb_isPaused == null)
				cb_isPaused = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsPaused));
			return cb_isPaused;
		}

		static bool n_IsPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPaused;
		}
#pragma warning restore 0169

		IntPtr id_isPaused;
		/// <summary>
		/// Reads the Java isPaused result on every access; no value is cached on the managed side.
		/// </summary>
		public bool IsPaused {
			get {
				if (id_isPaused == IntPtr.Zero)
					id_isPaused = JNIEnv.GetMethodID (class_ref, "isPaused", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isPaused);
			}
		}
		static Delegate cb_charset;
#pragma warning disable 0169
		static Delegate GetCharsetHandler ()
		{
			if (cb_charset == null)
				cb_charset = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_Charset));
			return cb_charset;
		}

		/// <summary>
		/// The managed Charset string is copied into a new Java string with NewString, and its
		/// handle is returned to the JNI caller.
		/// </summary>
		static IntPtr n_Charset (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Charset ());
		}
#pragma warning restore 0169

		IntPtr id_charset;
		public unsafe string Charset ()
		{
			if (id_charset == IntPtr.Zero)
				id_charset = JNIEnv.GetMethodID (class_ref, "charset", "()Ljava/lang/String;");
			// The Java string is copied into a managed string. TransferLocalRef lets GetString
			// release the local reference once the copy is made.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_charset), JniHandleOwnership.TransferLocalRef);
		}
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Close));
			return cb_close;
		}

		/// <summary>
		/// Forwards close from the native side to the managed implementation; there is no result to
		/// convert.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		/// <summary>
		/// Calls the Java close method with no arguments; any exception it raises surfaces through
		/// JNIEnv.
		/// </summary>
		public void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}
		static Delegate cb_getDataCallback;
#pragma warning disable 0169
		static Delegate GetGetDataCallbackHandler ()
		{
			if (cb_getDataCallback == null)
				cb_getDataCallback = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetDataCallback));
			return cb_getDataCallback;
		}

		/// <summary>
		/// Returns the managed data callback as a local JNI handle, in the same way n_GetServer
		/// returns the server.
		/// </summary>
		static IntPtr n_GetDataCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDataCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getDataCallback;
		public global::AndroidAsync.Callback.IDataCallback GetDataCallback ()
		{
			if (id_getDataCallback == IntPtr.Zero)
				id_getDataCallback = JNIEnv.GetMethodID (class_ref, "getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;");
			// The returned local reference passes to the IDataCallback wrapper through
			// TransferLocalRef, so the caller gets a managed object and no raw handle to free.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (JNIEnv.CallObjectMethod (Handle, id_getDataCallback), JniHandleOwnership.TransferLocalRef);
		}
		static Delegate cb_getEndCallback;
#pragma warning disable 0169
		static Delegate GetGetEndCallbackHandler ()
		{
			if (cb_getEndCallback == null)
				cb_getEndCallback = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetEndCallback));
			return cb_getEndCallback;
		}

		static IntPtr n_GetEndCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetEndCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getEndCallback;
		/// <summary>
		/// The end and closed callbacks share the CompletedCallback type but use separate method
		/// IDs and Java methods.
		/// </summary>
		public global::AndroidAsync.Callback.ICompletedCallback GetEndCallback ()
		{
			if (id_getEndCallback == IntPtr.Zero)
				id_getEndCallback = JNIEnv.GetMethodID (class_ref, "getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getEndCallback), JniHandleOwnership.TransferLocalRef);
		}
		static Delegate cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Pause));
			return cb_pause;
		}

		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		IntPtr id_pause;
		/// <summary>
		/// Pause and Resume call the Java pause and resume methods and return nothing. This wrapper
		/// keeps no pause state; IsPaused always asks the Java object.
		/// </summary>
		public void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			JNIEnv.CallVoidMethod (Handle, id_pause);
		}
		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Resume));
			return cb_resume;
		}

		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		IntPtr id_resume;
		public void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			JNIEnv.CallVoidMethod (Handle, id_resume);
		}
		static Delegate cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
#pragma warning disable 0169
		static Delegate GetSetDataCallback_Lcom_elvavan_async_callback_DataCallback_Handler ()
		{
			if (cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == null)
				cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDataCallback_Lcom_elvavan_async_callback_DataCallback_));
			return cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		}

		/// <summary>
		/// Both pointers are borrowed from the JNI caller, so both are wrapped with DoNotTransfer.
		/// The callback is resolved to its managed interface before it is handed to
		/// SetDataCallback.
		/// </summary>
		static void n_SetDataCallback_Lcom_elvavan_async_callback_DataCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.IDataCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetDataCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		public unsafe void SetDataCallback (global::AndroidAsync.Callback.IDataCallback callback)
		{
			if (id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == IntPtr.Zero)
				id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNIEnv.GetMethodID (class_ref, "setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V");
			// A one-slot JValue array on the stack carries the single argument for the JNI call
			// and is gone when the method returns. new JValue wraps the callback's JNI handle for
			// that call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod  (Handle, id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_, __args);
		}
		static Delegate cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning disable 0169
		static Delegate GetSetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_));
			return cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		static void n_SetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.SetEndCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		/// <summary>
		/// Same argument marshalling as SetDataCallback; the signature picks the overload that
		/// takes a CompletedCallback.
		/// </summary>
		public unsafe void SetEndCallback (global::AndroidAsync.Callback.ICompletedCallback callback)
		{
			if (id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod  (Handle, id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}
		static Delegate cb_isOpen;
#pragma warning disable 0169
		static Delegate GetIsOpenHandler ()
		{
			if (cb_isOpen == null)
				cb_isOpen = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsOpen));
			return cb_isOpen;
		}

		static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOpen;
		}
#pragma warning restore 0169

		IntPtr id_isOpen;
		/// <summary>
		/// "()Z" again: isOpen is read through CallBooleanMethod, and each access asks the Java
		/// object.
		/// </summary>
		public bool IsOpen {
			get {
				if (id_isOpen == IntPtr.Zero)
					id_isOpen = JNIEnv.GetMethodID (class_ref, "isOpen", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isOpen);
			}
		}
		static Delegate cb_end;
#pragma warning disable 0169
		static Delegate GetEndHandler ()
		{
			if (cb_end == null)
				cb_end = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_End));
			return cb_end;
		}

		static void n_End (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.End ();
		}
#pragma warning restore 0169

		IntPtr id_end;
		/// <summary>
		/// Calls the Java end method. It is separate from close and has its own method ID.
		/// </summary>
		public void End ()
		{
			if (id_end == IntPtr.Zero)
				id_end = JNIEnv.GetMethodID (class_ref, "end", "()V");
			JNIEnv.CallVoidMethod (Handle, id_end);
		}
		static Delegate cb_getClosedCallback;
#pragma warning disable 0169
		static Delegate GetGetClosedCallbackHandler ()
		{
			if (cb_getClosedCallback == null)
				cb_getClosedCallback = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetClosedCallback));
			return cb_getClosedCallback;
		}

		static IntPtr n_GetClosedCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetClosedCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getClosedCallback;
		/// <summary>
		/// Resolved against its own method name, so it can return a different object from
		/// GetEndCallback even though both have the same return type.
		/// </summary>
		public global::AndroidAsync.Callback.ICompletedCallback GetClosedCallback ()
		{
			if (id_getClosedCallback == IntPtr.Zero)
				id_getClosedCallback = JNIEnv.GetMethodID (class_ref, "getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getClosedCallback), JniHandleOwnership.TransferLocalRef);
		}
		static Delegate cb_getWriteableCallback;
#pragma warning disable 0169
		static Delegate GetGetWriteableCallbackHandler ()
		{
			if (cb_getWriteableCallback == null)
				cb_getWriteableCallback = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetWriteableCallback));
			return cb_getWriteableCallback;
		}

		static IntPtr n_GetWriteableCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetWriteableCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getWriteableCallback;
		/// <summary>
		/// The Java method names use the spelling "Writeable", but the return type's class is
		/// WritableCallback. The lookup string must match the Java names exactly.
		/// </summary>
		public global::AndroidAsync.Callback.IWritableCallback GetWriteableCallback ()
		{
			if (id_getWriteableCallback == IntPtr.Zero)
				id_getWriteableCallback = JNIEnv.GetMethodID (class_ref, "getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;");
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (JNIEnv.CallObjectMethod (Handle, id_getWriteableCallback), JniHandleOwnership.TransferLocalRef);
		}
		static Delegate cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning disable 0169
		static Delegate GetSetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_));
			return cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		/// <summary>
		/// Same as the other setter entry points: the native handler pointer is borrowed, wrapped
		/// as ICompletedCallback, and forwarded.
		/// </summary>
		static void n_SetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__handler)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback handler = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__handler, JniHandleOwnership.DoNotTransfer);
			__this.SetClosedCallback (handler);
		}
#pragma warning restore 0169

		IntPtr id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		public unsafe void SetClosedCallback (global::AndroidAsync.Callback.ICompletedCallback handler)
		{
			if (id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setClosedCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (handler);
			JNIEnv.CallVoidMethod  (Handle, id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}
		static Delegate cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
#pragma warning disable 0169
		static Delegate GetSetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_Handler ()
		{
			if (cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == null)
				cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_));
			return cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		}

		static void n_SetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__handler)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.IWritableCallback handler = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (native__handler, JniHandleOwnership.DoNotTransfer);
			__this.SetWriteableCallback (handler);
		}
#pragma warning restore 0169

		IntPtr id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		/// <summary>
		/// The one-element JValue argument block carries the WritableCallback handle to
		/// setWriteableCallback.
		/// </summary>
		public unsafe void SetWriteableCallback (global::AndroidAsync.Callback.IWritableCallback handler)
		{
			if (id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == IntPtr.Zero)
				id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNIEnv.GetMethodID (class_ref, "setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (handler);
			JNIEnv.CallVoidMethod  (Handle, id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_, __args);
		}
		static Delegate cb_write_Lcom_elvavan_async_ByteBufferList_;
#pragma warning disable 0169
		static Delegate GetWrite_Lcom_elvavan_async_ByteBufferList_Handler ()
		{
			if (cb_write_Lcom_elvavan_async_ByteBufferList_ == null)
				cb_write_Lcom_elvavan_async_ByteBufferList_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_Write_Lcom_elvavan_async_ByteBufferList_));
			return cb_write_Lcom_elvavan_async_ByteBufferList_;
		}

		/// <summary>
		/// The ByteBufferList argument is wrapped without taking ownership, then forwarded to the
		/// managed Write.
		/// </summary>
		static void n_Write_Lcom_elvavan_async_ByteBufferList_ (IntPtr jnienv, IntPtr native__this, IntPtr native__bb)
		{
			global::AndroidAsync.IAsyncSocket __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.ByteBufferList bb = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native__bb, JniHandleOwnership.DoNotTransfer);
			__this.Write (bb);
		}
#pragma warning restore 0169

		IntPtr id_write_Lcom_elvavan_async_ByteBufferList_;
		/// <summary>
		/// Passes the buffer list to the Java write method as a one-element JValue argument block.
		/// Nothing is returned.
		/// </summary>
		public unsafe void Write (global::AndroidAsync.ByteBufferList bb)
		{
			if (id_write_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/ByteBufferList;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bb);
			JNIEnv.CallVoidMethod  (Handle, id_write_Lcom_elvavan_async_ByteBufferList_, __args);
		}

		/// <summary>
		/// Static class reference for the AsyncSocket interface, looked up once when the type is
		/// initialized. Only Validate uses it, to check instances against the interface rather than
		/// a concrete class.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/AsyncSocket");
	}
}
