/*
 * Wraps a Java class that is both a data emitter and a data callback. One object can therefore
 * receive buffers through OnDataAvailable and also expose an emitter's pause, resume, close,
 * callback, server and charset controls. Each bound Java method has three parts: a public virtual
 * member that calls it through JNI, a static handler, and an n_ entry point that Java uses to
 * reach a managed subclass override. Method IDs are cached in static fields on first use. Calls
 * made from a managed subclass bypass Java virtual dispatch so that base calls do not loop back
 * into the override.
 */
using System;
using Android.Runtime;

namespace AndroidAsync {

	/// <summary>
	/// Maps the type to its existing Java class. DoNotGenerateAcw stops a separate Java wrapper
	/// being produced for this type, while managed subclasses get their own so Java can call their
	/// overrides.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/FilteredDataEmitter", DoNotGenerateAcw=true)]
	public class FilteredDataEmitter : global::Java.Lang.Object, global::AndroidAsync.IDataEmitter, global::AndroidAsync.Callback.IDataCallback {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/FilteredDataEmitter", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FilteredDataEmitter); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped. It is protected so subclasses can forward
		/// the same handle and ownership.
		/// </summary>
		protected FilteredDataEmitter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe FilteredDataEmitter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this peer is already bound to a Java object, so the
			// constructor does nothing more.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own Java
			// type, found by GetType(), so Java-side calls to overridden methods reach the managed
			// overrides. The base-class path below would create a plain base instance that Java
			// would not route to them.
			if (GetType () != typeof (FilteredDataEmitter)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the object and returns a local reference, which
			// SetHandle takes over. FinishCreateInstance then runs the Java constructor on it.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// This cached delegate is handed to the runtime when a managed subclass's Java counterpart
		/// binds its native method. Keeping it static means it is built once and stays referenced.
		/// </summary>
		static Delegate cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
#pragma warning disable 0169
		static Delegate GetSetDataCallback_Lcom_elvavan_async_callback_DataCallback_Handler ()
		{
			if (cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == null)
				cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataCallback_Lcom_elvavan_async_callback_DataCallback_);
			return cb_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		}

		/// <summary>
		/// Entered from Java when setDataCallback is called on an instance of a managed subclass.
		/// Both references belong to the caller, so they are wrapped with DoNotTransfer, and the
		/// call goes to the virtual managed method, where an override takes effect.
		/// </summary>
		static void n_SetDataCallback_Lcom_elvavan_async_callback_DataCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.IDataCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetDataCallback (callback);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared by all instances because the method belongs to the bound class; filled on the
		/// first call.
		/// </summary>
		static IntPtr id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_;
		[Register ("setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V", "GetSetDataCallback_Lcom_elvavan_async_callback_DataCallback_Handler")]
		public virtual unsafe void SetDataCallback (global::AndroidAsync.Callback.IDataCallback callback)
		{
			if (id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ == IntPtr.Zero)
				id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_ = JNIEnv.GetMethodID (class_ref, "setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			// When the runtime type is exactly this class, an ordinary virtual JNI call lets Java
			// pick the implementation. For a managed subclass, Java virtual dispatch would land on
			// the subclass's Java counterpart, which calls back into the managed override. If that
			// override called base, it would recurse without end. The nonvirtual call on
			// ThresholdClass runs this class's Java implementation directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setDataCallback_Lcom_elvavan_async_callback_DataCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataCallback", "(Lcom/elvavan/async/callback/DataCallback;)V"), __args);
		}

		static Delegate cb_getDataCallback;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this by the name given in the register attribute on GetDataCallback.
		/// </summary>
		static Delegate GetGetDataCallbackHandler ()
		{
			if (cb_getDataCallback == null)
				cb_getDataCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataCallback);
			return cb_getDataCallback;
		}

		/// <summary>
		/// Java expects a JNI reference back, so the managed result is turned into a new local
		/// reference for the caller.
		/// </summary>
		static IntPtr n_GetDataCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetDataCallback ());
		}
#pragma warning restore 0169

		static IntPtr id_getDataCallback;
		[Register ("getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;", "GetGetDataCallbackHandler")]
		public virtual unsafe global::AndroidAsync.Callback.IDataCallback GetDataCallback ()
		{
			if (id_getDataCallback == IntPtr.Zero)
				id_getDataCallback = JNIEnv.GetMethodID (class_ref, "getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;");
			// Uses the same dispatch split as the setter. TransferLocalRef lets GetObject take
			// over and release the local reference returned by the call.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (JNIEnv.CallObjectMethod (Handle, id_getDataCallback), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataCallback", "()Lcom/elvavan/async/callback/DataCallback;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isChunked;
#pragma warning disable 0169
		static Delegate GetIsChunkedHandler ()
		{
			if (cb_isChunked == null)
				cb_isChunked = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsChunked);
			return cb_isChunked;
		}

		/// <summary>
		/// A Java-side isChunked call on a managed subclass lands here and returns the managed
		/// property's value, so an override of IsChunked decides the answer.
		/// </summary>
		static bool n_IsChunked (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsChunked;
		}
#pragma warning restore 0169

		static IntPtr id_isChunked;
		public virtual unsafe bool IsChunked {
			// The register attribute sits on the getter because Java's isChunked maps to the
			// accessor, not to the property as a whole.
			[Register ("isChunked", "()Z", "GetIsChunkedHandler")]
			get {
				if (id_isChunked == IntPtr.Zero)
					id_isChunked = JNIEnv.GetMethodID (class_ref, "isChunked", "()Z");
				// Same split as SetDataCallback: the exact type uses virtual dispatch, and a
				// subclass calls the base Java method nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isChunked);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isChunked", "()Z"));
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

		/// <summary>
		/// A pause call from Java on a managed subclass is forwarded to the managed Pause, so an
		/// override sees it.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		static IntPtr id_pause;
		[Register ("pause", "()V", "GetPauseHandler")]
		public virtual unsafe void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			// Chooses virtual or nonvirtual by the same rule as the other members, which keeps a
			// base call from an override out of a loop.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_pause);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pause", "()V"));
		}

		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Forwards Java's resume to the managed Resume for subclasses that override it.
		/// </summary>
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		static IntPtr id_resume;
		[Register ("resume", "()V", "GetResumeHandler")]
		public virtual unsafe void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			// A subclass calling base.Resume reaches the Java implementation directly through the
			// nonvirtual branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_resume);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resume", "()V"));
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
		/// Java's close on a managed subclass arrives here and is forwarded to the virtual Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		static IntPtr id_close;
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// A base call from a managed override runs the Java close directly.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
		}

		static Delegate cb_isPaused;
#pragma warning disable 0169
		static Delegate GetIsPausedHandler ()
		{
			if (cb_isPaused == null)
				cb_isPaused = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPaused);
			return cb_isPaused;
		}

		/// <summary>
		/// Returns the managed IsPaused value to Java, so the state an override reports is what
		/// Java sees.
		/// </summary>
		static bool n_IsPaused (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPaused;
		}
#pragma warning restore 0169

		static IntPtr id_isPaused;
		public virtual unsafe bool IsPaused {
			[Register ("isPaused", "()Z", "GetIsPausedHandler")]
			get {
				if (id_isPaused == IntPtr.Zero)
					id_isPaused = JNIEnv.GetMethodID (class_ref, "isPaused", "()Z");
				// The exact type asks Java virtually; a subclass reads the base Java value
				// nonvirtually.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isPaused);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPaused", "()Z"));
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

		/// <summary>
		/// Wraps the Java completion callback without taking ownership and passes it to the virtual
		/// SetEndCallback.
		/// </summary>
		static void n_SetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_callback)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native_callback, JniHandleOwnership.DoNotTransfer);
			__this.SetEndCallback (callback);
		}
#pragma warning restore 0169

		static IntPtr id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		[Register ("setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V", "GetSetEndCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
		public virtual unsafe void SetEndCallback (global::AndroidAsync.Callback.ICompletedCallback callback)
		{
			if (id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (callback);
			// The single argument is marshaled once and shared by both branches.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setEndCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEndCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
		}

		static Delegate cb_getEndCallback;
#pragma warning disable 0169
		static Delegate GetGetEndCallbackHandler ()
		{
			if (cb_getEndCallback == null)
				cb_getEndCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndCallback);
			return cb_getEndCallback;
		}

		/// <summary>
		/// The managed callback is handed back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetEndCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetEndCallback ());
		}
#pragma warning restore 0169

		static IntPtr id_getEndCallback;
		[Register ("getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;", "GetGetEndCallbackHandler")]
		public virtual unsafe global::AndroidAsync.Callback.ICompletedCallback GetEndCallback ()
		{
			if (id_getEndCallback == IntPtr.Zero)
				id_getEndCallback = JNIEnv.GetMethodID (class_ref, "getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			// The returned object is wrapped as ICompletedCallback. A Java implementation with no
			// managed object behind it is wrapped by the invoker type registered for that
			// interface.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getEndCallback), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEndCallback", "()Lcom/elvavan/async/callback/CompletedCallback;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getServer;
#pragma warning disable 0169
		static Delegate GetGetServerHandler ()
		{
			if (cb_getServer == null)
				cb_getServer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServer);
			return cb_getServer;
		}

		/// <summary>
		/// The managed Server value is returned to Java as a local reference.
		/// </summary>
		static IntPtr n_GetServer (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Server);
		}
#pragma warning restore 0169

		static IntPtr id_getServer;
		public virtual unsafe global::AndroidAsync.AsyncServer Server {
			[Register ("getServer", "()Lcom/elvavan/async/AsyncServer;", "GetGetServerHandler")]
			get {
				if (id_getServer == IntPtr.Zero)
					id_getServer = JNIEnv.GetMethodID (class_ref, "getServer", "()Lcom/elvavan/async/AsyncServer;");
				// Wraps the returned server in an AsyncServer peer, taking over the local
				// reference from the call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.AsyncServer> (JNIEnv.CallObjectMethod (Handle, id_getServer), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.AsyncServer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServer", "()Lcom/elvavan/async/AsyncServer;")), JniHandleOwnership.TransferLocalRef);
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
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Charset returns a managed string, so a new Java string is created for the return
			// value; JNI strings and .NET strings are separate objects.
			return JNIEnv.NewString (__this.Charset ());
		}
#pragma warning restore 0169

		static IntPtr id_charset;
		[Register ("charset", "()Ljava/lang/String;", "GetCharsetHandler")]
		public virtual unsafe string Charset ()
		{
			if (id_charset == IntPtr.Zero)
				id_charset = JNIEnv.GetMethodID (class_ref, "charset", "()Ljava/lang/String;");
			// GetString converts the Java string to a managed one and releases the local reference
			// returned by the call.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_charset), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "charset", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_;
#pragma warning disable 0169
		static Delegate GetOnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_Handler ()
		{
			if (cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ == null)
				cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_);
			return cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_;
		}

		/// <summary>
		/// Data that Java delivers to a managed subclass lands here. The emitter and buffer become
		/// managed peers, wrapped without ownership, and the virtual OnDataAvailable receives them.
		/// </summary>
		static void n_OnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emitter, IntPtr native_bb)
		{
			global::AndroidAsync.FilteredDataEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.FilteredDataEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataEmitter emitter = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (native_emitter, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.ByteBufferList bb = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.OnDataAvailable (emitter, bb);
		}
#pragma warning restore 0169

		static IntPtr id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_;
		/// <summary>
		/// Implements IDataCallback by passing the data on to the Java onDataAvailable. Because
		/// SetDataCallback takes an IDataCallback, this emitter can itself be given to another
		/// emitter to receive its buffers.
		/// </summary>
		[Register ("onDataAvailable", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/ByteBufferList;)V", "GetOnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_Handler")]
		public virtual unsafe void OnDataAvailable (global::AndroidAsync.IDataEmitter emitter, global::AndroidAsync.ByteBufferList bb)
		{
			if (id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
				id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "onDataAvailable", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/ByteBufferList;)V");
			// Arguments are packed in signature order, emitter then bb.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (emitter);
			__args [1] = new JValue (bb);
			// Makes the same virtual or nonvirtual choice as the other members, with both
			// arguments shared by either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDataAvailable", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/ByteBufferList;)V"), __args);
		}
	}
}
