/*
 * Declares the managed view of the Java DataEmitter type, plus an invoker that carries calls
 * across JNI in both directions. Each interface member's Register attribute names the Java method,
 * its JNI signature and a static handler getter on IDataEmitterInvoker. That getter builds and
 * caches a delegate, and the matching n_ method finds the managed object and forwards the Java
 * call to it. In the other direction, the invoker's members resolve each Java method ID once
 * against the class reference taken in the constructor and call it on Handle.
 */
using System;
using Android.Runtime;

namespace AndroidAsync {

	/// <summary>
	/// The third Register argument names the invoker type used when a Java DataEmitter reaches
	/// managed code with no managed implementation behind it.
	/// </summary>
	[Register ("com/elvavan/async/DataEmitter", "", "AndroidAsync.IDataEmitterInvoker")]
	public interface IDataEmitter : IJavaObject
	{
		/// <summary>
		/// The connector string names the invoker's handler getter by its exact method name and
		/// assembly, so renaming that getter means updating this string to match.
		/// </summary>
		[Register ("setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V", "GetSetDataCallback_Lcom_elvavan_async_callback_DataCallback_Handler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		void SetDataCallback (global::AndroidAsync.Callback.IDataCallback callback);

		[Register ("getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;", "GetGetDataCallbackHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		global::AndroidAsync.Callback.IDataCallback GetDataCallback ();

		/// <summary>
		/// The JNI signature ()Z means no arguments and a boolean result, so the Java isChunked
		/// getter is bound as a read-only property.
		/// </summary>
		bool IsChunked {
			[Register ("isChunked", "()Z", "GetIsChunkedHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")] get;
		}

		[Register ("pause", "()V", "GetPauseHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		void Pause ();

		[Register ("resume", "()V", "GetResumeHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		void Resume ();

		[Register ("close", "()V", "GetCloseHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		void Close ();

		bool IsPaused {
			[Register ("isPaused", "()Z", "GetIsPausedHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")] get;
		}

		/// <summary>
		/// Takes a CompletedCallback; its handler getter, like the one for setDataCallback, carries
		/// the full JNI type name in its own name.
		/// </summary>
		[Register ("setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V", "GetSetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		void SetEndCallback (global::AndroidAsync.Callback.ICompletedCallback callback);

		[Register ("getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;", "GetGetEndCallbackHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		global::AndroidAsync.Callback.ICompletedCallback GetEndCallback ();

		/// <summary>
		/// Binds the same Java getServer as IAsyncSocket.Server, but its connector points to
		/// IDataEmitterInvoker's handler.
		/// </summary>
		global::AndroidAsync.AsyncServer Server {
			[Register ("getServer", "()Lcom/elvavan/async/AsyncServer;", "GetGetServerHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")] get;
		}

		/// <summary>
		/// The JNI signature ()Ljava/lang/String; means the Java result is a string, which the
		/// invoker copies into a managed string.
		/// </summary>
		[Register ("charset", "()Ljava/lang/String;", "GetCharsetHandler:AndroidAsync.IDataEmitterInvoker, AndroidAsync")]
		string Charset ();
	}

	[global::Android.Runtime.Register ("com/elvavan/async/DataEmitter", DoNotGenerateAcw=true)]
	internal class IDataEmitterInvoker : global::Java.Lang.Object, global::AndroidAsync.IDataEmitter {
		/// <summary>
		/// Used only by Validate; calls on an instance use that instance's class_ref, which may be
		/// a subclass.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/DataEmitter");
		IntPtr class_ref;

		public static global::AndroidAsync.IDataEmitter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Throws InvalidCastException with the handle's real Java class name when it is not a
			// DataEmitter; this runs before the base constructor stores the handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.DataEmitter"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference before base disposal and zeroes it, so repeated
			// disposal skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataEmitterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's class arrives as a local reference tied to the current JNI frame; it is
			// promoted to a global one so every later GetMethodID call has a valid class, and the
			// local one is deleted so it does not hold a slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IDataEmitterInvoker); }
		}

		static Delegate cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
#pragma warning disable 0169
		/// <summary>
		/// Every handler getter here follows this pattern: build the delegate with
		/// JNINativeWrapper.CreateDelegate on first use, store it in the static field, and return
		/// the cached instance afterwards.
		/// </summary>
		static Delegate GetSetDataCallback_Lcom_elvavan_async_callback_DataCallback_Handler ()
		{
			if (cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == null)
				cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataCallback_Lcom_elvavan_async_callback_DataCallback_);
			return cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		}

		/// <summary>
		/// Both the emitter and the callback are looked up with DoNotTransfer because their
		/// references belong to the calling Java frame.
		/// </summary>
		static void n_SetDataCallback_Lcom_elvavan_async_callback_DataCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.IDataCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetDataCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		public unsafe void SetDataCallback (global::AndroidAsync.Callback.IDataCallback callback)
		{
			// The ID is resolved against class_ref on first use; because class_ref is the
			// instance's own Java class, the cache is kept per instance rather than in a static
			// field.
			if (id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == IntPtr.Zero)
				id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNIEnv.GetMethodID (class_ref, "setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V");
			JValue* __args = stackalloc JValue [1];
			// JValue carries the callback's Java handle; the one-slot argument array is allocated
			// on the stack and lasts only for this call.
			__args [0] = new JValue (callback);
			JNIEnv.CallVoidMethod (Handle, id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_, __args);
		}

		static Delegate cb_getDataCallback;
#pragma warning disable 0169
		static Delegate GetGetDataCallbackHandler ()
		{
			if (cb_getDataCallback == null)
				cb_getDataCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataCallback);
			return cb_getDataCallback;
		}

		static IntPtr n_GetDataCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the returned callback, or a
			// zero handle when it is null.
			return JNIEnv.ToLocalJniHandle (__this.GetDataCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getDataCallback;
		public unsafe global::AndroidAsync.Callback.IDataCallback GetDataCallback ()
		{
			if (id_getDataCallback == IntPtr.Zero)
				id_getDataCallback = JNIEnv.GetMethodID (class_ref, "getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;");
			// The Java result is wrapped with TransferLocalRef, so the wrapper takes over the
			// local reference and no separate delete is needed.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (JNIEnv.CallObjectMethod (Handle, id_getDataCallback), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isChunked;
#pragma warning disable 0169
		static Delegate GetIsChunkedHandler ()
		{
			if (cb_isChunked == null)
				cb_isChunked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsChunked);
			return cb_isChunked;
		}

		static bool n_IsChunked (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed boolean is returned to Java as is; JNI marshalling of the delegate
			// converts it to a Java boolean.
			return __this.IsChunked;
		}
#pragma warning restore 0169

		IntPtr id_isChunked;
		public unsafe bool IsChunked {
			get {
				if (id_isChunked == IntPtr.Zero)
					id_isChunked = JNIEnv.GetMethodID (class_ref, "isChunked", "()Z");
				// CallBooleanMethod runs the Java isChunked each time the property is read; the
				// result is not cached.
				return JNIEnv.CallBooleanMethod (Handle, id_isChunked);
			}
		}

		static Delegate cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		IntPtr id_pause;
		/// <summary>
		/// Pause, Resume and Close take no arguments and simply call the Java method on Handle;
		/// their effect on data delivery is decided on the Java side.
		/// </summary>
		public unsafe void Pause ()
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
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		IntPtr id_resume;
		public unsafe void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			JNIEnv.CallVoidMethod (Handle, id_resume);
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Forwards a Java close call to the managed implementation; the invoker's own Close below
		/// goes the other way.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

		static Delegate cb_isPaused;
#pragma warning disable 0169
		static Delegate GetIsPausedHandler ()
		{
			if (cb_isPaused == null)
				cb_isPaused = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPaused);
			return cb_isPaused;
		}

		static bool n_IsPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPaused;
		}
#pragma warning restore 0169

		IntPtr id_isPaused;
		public unsafe bool IsPaused {
			get {
				if (id_isPaused == IntPtr.Zero)
					id_isPaused = JNIEnv.GetMethodID (class_ref, "isPaused", "()Z");
				// Like IsChunked, each read makes a fresh Java call, so the value reflects the
				// current Java state.
				return JNIEnv.CallBooleanMethod (Handle, id_isPaused);
			}
		}

		static Delegate cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning disable 0169
		static Delegate GetSetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_);
			return cb_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		static void n_SetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			// The end callback is wrapped with DoNotTransfer, because the caller's JNI frame owns
			// the reference.
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetEndCallback (callback);
		}
#pragma warning restore 0169

		IntPtr id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		public unsafe void SetEndCallback (global::AndroidAsync.Callback.ICompletedCallback callback)
		{
			if (id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			// Same single-argument pattern as SetDataCallback, passing the CompletedCallback's
			// Java handle.
			JNIEnv.CallVoidMethod (Handle, id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}

		static Delegate cb_getEndCallback;
#pragma warning disable 0169
		static Delegate GetGetEndCallbackHandler ()
		{
			if (cb_getEndCallback == null)
				cb_getEndCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndCallback);
			return cb_getEndCallback;
		}

		static IntPtr n_GetEndCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null end callback becomes a zero handle, which Java receives as null.
			return JNIEnv.ToLocalJniHandle (__this.GetEndCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getEndCallback;
		public unsafe global::AndroidAsync.Callback.ICompletedCallback GetEndCallback ()
		{
			if (id_getEndCallback == IntPtr.Zero)
				id_getEndCallback = JNIEnv.GetMethodID (class_ref, "getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			// The local reference returned by Java is given to the wrapper with TransferLocalRef,
			// so the wrapper owns it.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getEndCallback), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getServer;
#pragma warning disable 0169
		static Delegate GetGetServerHandler ()
		{
			if (cb_getServer == null)
				cb_getServer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServer);
			return cb_getServer;
		}

		static IntPtr n_GetServer (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed AsyncServer is returned to Java as a new local reference owned by the
			// caller's frame.
			return JNIEnv.ToLocalJniHandle (__this.Server);
		}
#pragma warning restore 0169

		IntPtr id_getServer;
		public unsafe global::AndroidAsync.AsyncServer Server {
			get {
				if (id_getServer == IntPtr.Zero)
					id_getServer = JNIEnv.GetMethodID (class_ref, "getServer", "()Lcom/elvavan/async/AsyncServer;");
				// Each read calls Java getServer and wraps the returned local reference with
				// TransferLocalRef; the result is not cached.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.AsyncServer> (JNIEnv.CallObjectMethod (Handle, id_getServer), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_charset;
#pragma warning disable 0169
		static Delegate GetCharsetHandler ()
		{
			if (cb_charset == null)
				cb_charset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Charset);
			return cb_charset;
		}

		static IntPtr n_Charset (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString copies the managed result into a new Java string whose local reference
			// goes back to the Java caller.
			return JNIEnv.NewString (__this.Charset ());
		}
#pragma warning restore 0169

		IntPtr id_charset;
		public unsafe string Charset ()
		{
			if (id_charset == IntPtr.Zero)
				id_charset = JNIEnv.GetMethodID (class_ref, "charset", "()Ljava/lang/String;");
			// TransferLocalRef lets GetString free the Java string once its text has been copied
			// into a managed string.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_charset), JniHandleOwnership.TransferLocalRef);
		}
	}
}
