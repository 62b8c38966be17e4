/*
 * Exposes a Java HTTP response object to managed code through JNI and lets managed subclasses
 * override its members. Most Java methods get two members: a virtual wrapper that resolves and
 * caches a JNI method ID and calls into Java, and a static n_ callback that Java invokes, which
 * finds the managed peer and calls that same virtual member. The cb_ delegates and id_ method IDs
 * are static caches shared by every instance and filled lazily on first use. The one-argument
 * overloads of code, emitter, headers, message, protocol and sink return a response-head object,
 * so their calls can be chained.
 */
using System;
using System.Text;
using Android.Runtime;

namespace AndroidAsync.Http {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']"
	[global::Android.Runtime.Register("com/elvavan/async/http/AsyncHttpResponseImpl", DoNotGenerateAcw=true)]
	public abstract partial class AsyncHttpResponseImpl : global::AndroidAsync.FilteredDataEmitter, global::AndroidAsync.IAsyncSocket, global::AndroidAsync.IDataEmitter, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::AndroidAsync.IDataSink, global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead, global::AndroidAsync.Http.IAsyncHttpResponse
	{
		/// <summary>
		/// JNI field ID for the Java mHeaders field, shared by all instances. Zero means it has not
		/// been looked up yet, and both accessors below resolve it on first use.
		/// </summary>
		static IntPtr mHeaders_jfieldId;		

		/// <summary>
		/// Reads and writes the Java field directly rather than calling the Java headers() methods,
		/// so neither a Java nor a managed override of Headers is involved here.
		/// </summary>
		[Register ("mHeaders")]
		protected global::AndroidAsync.Http.Headers MHeaders {
			get {
				// Lazy lookup against class_ref. The signature string must match the field's
				// declared Java type exactly, or GetFieldID cannot find the field.
				if (mHeaders_jfieldId == IntPtr.Zero)
					mHeaders_jfieldId = JNIEnv.GetFieldID (class_ref, "mHeaders", "Lcom/elvavan/async/http/Headers;");
				// GetObjectField yields a new local reference. TransferLocalRef hands it to
				// GetObject, which becomes responsible for releasing it, so no DeleteLocalRef
				// follows in the getter.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mHeaders_jfieldId);
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Headers> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mHeaders_jfieldId == IntPtr.Zero)
					mHeaders_jfieldId = JNIEnv.GetFieldID (class_ref, "mHeaders", "Lcom/elvavan/async/http/Headers;");
				// Turns the managed Headers wrapper into a JNI local reference that SetField can
				// store. The Java field then holds its own reference to the object, independent of
				// this local one.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, mHeaders_jfieldId, native_value);
				} finally {
					// Runs even when SetField throws, so each write releases the local reference
					// it created and repeated writes do not pile up local references in the
					// current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached JNI class handle, filled in by FindClass on the first read of class_ref and zero
		/// until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass takes the handle by ref. While it is still zero, the class is looked
				// up by this name and the result stored. Later reads return the stored handle
				// without another lookup.
				return JNIEnv.FindClass ("com/elvavan/async/http/AsyncHttpResponseImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this bound Java class and
		/// managed subclasses. Each wrapper below compares GetType() with ThresholdType to choose
		/// between a virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Example: for a managed subclass MyResponse, GetType() returns typeof(MyResponse), which
		/// differs from the type returned here, so each wrapper takes its nonvirtual branch. Only a
		/// type whose GetType() equals ThresholdType takes the virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AsyncHttpResponseImpl); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned by a Java call.
		/// transfer tells the base class whether this wrapper takes over the given reference or
		/// must leave it to the caller.
		/// </summary>
		protected AsyncHttpResponseImpl (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the Java constructor that takes a request. It stays zero until
		/// construction first goes through the bound class directly instead of a subclass type.
		/// </summary>
		static IntPtr id_ctor_Lcom_elvavan_async_http_AsyncHttpRequest_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']/constructor[@name='AsyncHttpResponseImpl' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.http.AsyncHttpRequest']]"
		[Register (".ctor", "(Lcom/elvavan/async/http/AsyncHttpRequest;)V", "")]
		public unsafe AsyncHttpResponseImpl (global::AndroidAsync.Http.AsyncHttpRequest p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call leaves Handle at zero, so a nonzero Handle here means a Java peer is
			// already attached. The early return keeps a second Java object from being created for
			// the same managed wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The constructor argument lives on the stack. It stays valid only until this
			// constructor returns, which covers both JNI creation calls below.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// For a managed subclass, the Java object is created from the subclass's own type.
			// This makes the Java peer class registered for that subclass the one instantiated, so
			// Java calls to overridden methods reach managed code.
			if (GetType () != typeof (AsyncHttpResponseImpl)) {
				// Creation is split in two. StartCreateInstance allocates the Java object and
				// SetHandle attaches it before FinishCreateInstance runs the Java constructor, so
				// any call the constructor makes back into managed code finds this wrapper.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/elvavan/async/http/AsyncHttpRequest;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/elvavan/async/http/AsyncHttpRequest;)V", __args);
				return;
			}
			
			// On this path, the constructor method ID is resolved once against class_ref and
			// reused by every later direct construction.
			if (id_ctor_Lcom_elvavan_async_http_AsyncHttpRequest_ == IntPtr.Zero)
				id_ctor_Lcom_elvavan_async_http_AsyncHttpRequest_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elvavan/async/http/AsyncHttpRequest;)V");
			// Same two-step creation as the subclass path, but it uses the cached constructor ID
			// on class_ref instead of a type and signature.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elvavan_async_http_AsyncHttpRequest_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elvavan_async_http_AsyncHttpRequest_, __args);
		}
		/// <summary>
		/// Delegate cache for the Java-to-managed isOpen callback. GetIsOpenHandler creates it once
		/// and returns the same instance afterwards.
		/// </summary>
		static Delegate cb_isOpen;
		static IntPtr id_isOpen;
		/// <summary>
		/// This method's name is the third argument of the Register attribute on the IsOpen getter,
		/// and the runtime finds it by that name when connecting Java calls to managed code.
		/// Renaming one without the other breaks the connection.
		/// </summary>
		static Delegate GetIsOpenHandler ()
		{
			if (cb_isOpen == null)
				cb_isOpen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpen);
			return cb_isOpen;
		}

		/// <summary>
		/// Java calls this on instances of managed subclasses. The peer is fetched with
		/// DoNotTransfer because the this reference belongs to the JNI caller, and reading the
		/// virtual IsOpen runs any managed override.
		/// </summary>
		static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOpen;
		}

		public virtual unsafe bool IsOpen {
			[Register ("isOpen", "()Z", "GetIsOpenHandler")]
			get {
				// The method ID is cached against class_ref on first use. The nonvirtual branch
				// instead looks the ID up against ThresholdClass on each call.
				if (id_isOpen == IntPtr.Zero)
					id_isOpen = JNIEnv.GetMethodID (class_ref, "isOpen", "()Z");
				// A virtual JNI call lets Java dispatch to the most derived implementation. For a
				// subclass, that implementation would route back through n_IsOpen into the managed
				// override, so a base call from that override would recurse without end. The
				// nonvirtual call avoids this by invoking the bound class's own isOpen.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isOpen);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpen", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate and method ID for getRequest, cached in the same lazy way as for
		/// isOpen.
		/// </summary>
		static Delegate cb_getRequest;
		static IntPtr id_getRequest;
		static Delegate GetGetRequestHandler ()
		{
			if (cb_getRequest == null)
				cb_getRequest = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequest);
			return cb_getRequest;
		}

		/// <summary>
		/// Java invokes this to read Request on a managed subclass instance. The result of the
		/// managed getter is what Java receives.
		/// </summary>
		static IntPtr n_GetRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed AsyncHttpRequest is returned to Java as a new local reference, which the
			// JNI caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Request);
		}

		public virtual unsafe global::AndroidAsync.Http.AsyncHttpRequest Request {
			[Register ("getRequest", "()Lcom/elvavan/async/http/AsyncHttpRequest;", "GetGetRequestHandler")]
			get {
				if (id_getRequest == IntPtr.Zero)
					id_getRequest = JNIEnv.GetMethodID (class_ref, "getRequest", "()Lcom/elvavan/async/http/AsyncHttpRequest;");
				// GetObject takes ownership of the local reference returned by either branch and
				// gives back a managed AsyncHttpRequest wrapper for it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpRequest> (JNIEnv.CallObjectMethod  (Handle, id_getRequest), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpRequest> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequest", "()Lcom/elvavan/async/http/AsyncHttpRequest;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache pair for the no-argument code() method, which reads the status code rather than
		/// setting it.
		/// </summary>
		static Delegate cb_code;
		static IntPtr id_code;
		static Delegate GetCodeHandler ()
		{
			if (cb_code == null)
				cb_code = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Code);
			return cb_code;
		}

		/// <summary>
		/// An int crosses JNI by value, so the managed result needs no reference conversion or
		/// cleanup.
		/// </summary>
		static int n_Code (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Code ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']/method[@name='code' and count(parameter)=0]"
		[Register ("code", "()I", "GetCodeHandler")]
		public virtual unsafe int Code ()
		{
			if (id_code == IntPtr.Zero)
				id_code = JNIEnv.GetMethodID (class_ref, "code", "()I");
			// The Java int result is returned unchanged. No conversion or range check is applied
			// on this side.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod  (Handle, id_code);
			else
				return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "code", "()I"));
		}

		/// <summary>
		/// Cache pair for code(int). Its Register signature differs from the getter's, so the two
		/// overloads keep separate IDs and delegates.
		/// </summary>
		static Delegate cb_code_I;
		static IntPtr id_code_I;
		static Delegate GetCode_IHandler ()
		{
			if (cb_code_I == null)
				cb_code_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Code_I);
			return cb_code_I;
		}

		/// <summary>
		/// The status code arrives as a plain int. The response head returned by the managed
		/// overload goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Code_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Code (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']/method[@name='code' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("code", "(I)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;", "GetCode_IHandler")]
		public virtual unsafe global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead Code (int p0)
		{
			if (id_code_I == IntPtr.Zero)
				id_code_I = JNIEnv.GetMethodID (class_ref, "code", "(I)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;");
			// A single JValue carries the int status code to the Java setter.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result is whatever response-head object the Java method returns. Wrapping it as
			// IAsyncHttpClientMiddlewareResponseHead lets callers chain further setters on it.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallObjectMethod  (Handle, id_code_I, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "code", "(I)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_emitter;
		static IntPtr id_emitter;
		static Delegate GetEmitterHandler ()
		{
			if (cb_emitter == null)
				cb_emitter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Emitter);
			return cb_emitter;
		}

		/// <summary>
		/// Java asks a managed subclass for its DataEmitter here. The managed result is converted
		/// to a local reference for the Java caller.
		/// </summary>
		static IntPtr n_Emitter (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Emitter ());
		}

		[Register ("emitter", "()Lcom/elvavan/async/DataEmitter;", "GetEmitterHandler")]
		public virtual unsafe global::AndroidAsync.IDataEmitter Emitter ()
		{
			if (id_emitter == IntPtr.Zero)
				id_emitter = JNIEnv.GetMethodID (class_ref, "emitter", "()Lcom/elvavan/async/DataEmitter;");
			// Wraps whatever DataEmitter the Java emitter() returns as IDataEmitter, taking over
			// the returned local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (JNIEnv.CallObjectMethod  (Handle, id_emitter), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "emitter", "()Lcom/elvavan/async/DataEmitter;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_emitter_Lcom_elvavan_async_DataEmitter_;
		static IntPtr id_emitter_Lcom_elvavan_async_DataEmitter_;
		static Delegate GetEmitter_Lcom_elvavan_async_DataEmitter_Handler ()
		{
			if (cb_emitter_Lcom_elvavan_async_DataEmitter_ == null)
				cb_emitter_Lcom_elvavan_async_DataEmitter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Emitter_Lcom_elvavan_async_DataEmitter_);
			return cb_emitter_Lcom_elvavan_async_DataEmitter_;
		}

		static IntPtr n_Emitter_Lcom_elvavan_async_DataEmitter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The emitter argument is wrapped with DoNotTransfer, because its reference still
			// belongs to the Java caller for the duration of the callback.
			global::AndroidAsync.IDataEmitter p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Emitter (p0));
		}

		[Register ("emitter", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;", "GetEmitter_Lcom_elvavan_async_DataEmitter_Handler")]
		public virtual unsafe global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead Emitter (global::AndroidAsync.IDataEmitter p0)
		{
			if (id_emitter_Lcom_elvavan_async_DataEmitter_ == IntPtr.Zero)
				id_emitter_Lcom_elvavan_async_DataEmitter_ = JNIEnv.GetMethodID (class_ref, "emitter", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;");
			JValue* __args = stackalloc JValue [1];
			// JValue carries the Java handle of the managed emitter wrapper. Unlike the string
			// overloads, no new local reference is created, so nothing has to be deleted
			// afterwards.
			__args [0] = new JValue (p0);
			global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallObjectMethod  (Handle, id_emitter_Lcom_elvavan_async_DataEmitter_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "emitter", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;"), __args), JniHandleOwnership.TransferLocalRef);
			// The response head from whichever branch ran is returned as is, so it can be chained.
			return __ret;
		}

		static Delegate cb_end;
		static IntPtr id_end;
		static Delegate GetEndHandler ()
		{
			if (cb_end == null)
				cb_end = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_End);
			return cb_end;
		}

		/// <summary>
		/// Java calls this when end() is invoked on a managed subclass instance, and the call is
		/// forwarded to the virtual End.
		/// </summary>
		static void n_End (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.End ();
		}

		[Register ("end", "()V", "GetEndHandler")]
		public virtual unsafe void End ()
		{
			if (id_end == IntPtr.Zero)
				id_end = JNIEnv.GetMethodID (class_ref, "end", "()V");
			// A void Java method, so nothing is returned or converted on either branch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_end);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "end", "()V"));
		}

		static Delegate cb_getClosedCallback;
		static IntPtr id_getClosedCallback;
		static Delegate GetGetClosedCallbackHandler ()
		{
			if (cb_getClosedCallback == null)
				cb_getClosedCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClosedCallback);
			return cb_getClosedCallback;
		}

		/// <summary>
		/// Hands Java the closed callback held by a managed subclass, as a new local reference.
		/// </summary>
		static IntPtr n_GetClosedCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetClosedCallback ());
		}

		[Register ("getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;", "GetGetClosedCallbackHandler")]
		public virtual unsafe global::AndroidAsync.Callback.ICompletedCallback GetClosedCallback ()
		{
			if (id_getClosedCallback == IntPtr.Zero)
				id_getClosedCallback = JNIEnv.GetMethodID (class_ref, "getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			// Wraps the Java CompletedCallback as ICompletedCallback and takes over the returned
			// local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod  (Handle, id_getClosedCallback), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getWriteableCallback;
		static IntPtr id_getWriteableCallback;
		static Delegate GetGetWriteableCallbackHandler ()
		{
			if (cb_getWriteableCallback == null)
				cb_getWriteableCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWriteableCallback);
			return cb_getWriteableCallback;
		}

		/// <summary>
		/// Same pattern as the closed callback, for the writeable callback of a managed subclass.
		/// </summary>
		static IntPtr n_GetWriteableCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetWriteableCallback ());
		}

		[Register ("getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;", "GetGetWriteableCallbackHandler")]
		public virtual unsafe global::AndroidAsync.Callback.IWritableCallback GetWriteableCallback ()
		{
			if (id_getWriteableCallback == IntPtr.Zero)
				id_getWriteableCallback = JNIEnv.GetMethodID (class_ref, "getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;");
			// The Java method name and signature use the spelling getWriteableCallback, and both
			// branches must keep it exactly for the lookup to succeed.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (JNIEnv.CallObjectMethod  (Handle, id_getWriteableCallback), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_headers;
		static IntPtr id_headers;
		static Delegate GetHeadersHandler ()
		{
			if (cb_headers == null)
				cb_headers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Headers);
			return cb_headers;
		}

		/// <summary>
		/// Returns the managed subclass's Headers result to Java as a new local reference.
		/// </summary>
		static IntPtr n_Headers (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Headers ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']/method[@name='headers' and count(parameter)=0]"
		[Register ("headers", "()Lcom/elvavan/async/http/Headers;", "GetHeadersHandler")]
		public virtual unsafe global::AndroidAsync.Http.Headers Headers ()
		{
			// Goes through the Java headers() method, so overrides apply. MHeaders, by contrast,
			// reads the backing field without calling any method.
			if (id_headers == IntPtr.Zero)
				id_headers = JNIEnv.GetMethodID (class_ref, "headers", "()Lcom/elvavan/async/http/Headers;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Headers> (JNIEnv.CallObjectMethod  (Handle, id_headers), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Headers> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "headers", "()Lcom/elvavan/async/http/Headers;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_headers_Lcom_elvavan_async_http_Headers_;
		static IntPtr id_headers_Lcom_elvavan_async_http_Headers_;
		static Delegate GetHeaders_Lcom_elvavan_async_http_Headers_Handler ()
		{
			if (cb_headers_Lcom_elvavan_async_http_Headers_ == null)
				cb_headers_Lcom_elvavan_async_http_Headers_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Headers_Lcom_elvavan_async_http_Headers_);
			return cb_headers_Lcom_elvavan_async_http_Headers_;
		}

		static IntPtr n_Headers_Lcom_elvavan_async_http_Headers_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Headers reference stays owned by Java, so it is wrapped without
			// transfer.
			global::AndroidAsync.Http.Headers p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Headers> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Headers (p0));
		}

		[Register ("headers", "(Lcom/elvavan/async/http/Headers;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;", "GetHeaders_Lcom_elvavan_async_http_Headers_Handler")]
		public virtual unsafe global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead Headers (global::AndroidAsync.Http.Headers p0)
		{
			if (id_headers_Lcom_elvavan_async_http_Headers_ == IntPtr.Zero)
				id_headers_Lcom_elvavan_async_http_Headers_ = JNIEnv.GetMethodID (class_ref, "headers", "(Lcom/elvavan/async/http/Headers;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;");
			JValue* __args = stackalloc JValue [1];
			// The Java handle of the Headers wrapper is passed directly as the single argument.
			__args [0] = new JValue (p0);
			global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallObjectMethod  (Handle, id_headers_Lcom_elvavan_async_http_Headers_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "headers", "(Lcom/elvavan/async/http/Headers;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_message;
		static IntPtr id_message;
		static Delegate GetMessageHandler ()
		{
			if (cb_message == null)
				cb_message = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Message);
			return cb_message;
		}

		static IntPtr n_Message (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a Java string, so NewString builds one from the managed result and
			// returns that new local reference to the caller.
			return JNIEnv.NewString (__this.Message ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']/method[@name='message' and count(parameter)=0]"
		[Register ("message", "()Ljava/lang/String;", "GetMessageHandler")]
		public virtual unsafe string Message ()
		{
			if (id_message == IntPtr.Zero)
				id_message = JNIEnv.GetMethodID (class_ref, "message", "()Ljava/lang/String;");
			// GetString converts the returned Java string to a managed string. TransferLocalRef
			// lets it release the local reference that came with the result.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_message), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "message", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_message_Ljava_lang_String_;
		static IntPtr id_message_Ljava_lang_String_;
		static Delegate GetMessage_Ljava_lang_String_Handler ()
		{
			if (cb_message_Ljava_lang_String_ == null)
				cb_message_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Message_Ljava_lang_String_);
			return cb_message_Ljava_lang_String_;
		}

		static IntPtr n_Message_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without taking over its reference,
			// which stays with the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Message (p0));
		}

		[Register ("message", "(Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;", "GetMessage_Ljava_lang_String_Handler")]
		public virtual unsafe global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead Message (string p0)
		{
			if (id_message_Ljava_lang_String_ == IntPtr.Zero)
				id_message_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "message", "(Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;");
			// A managed string has no Java handle, so a Java string is created here. The
			// try/finally below deletes this local reference whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallObjectMethod  (Handle, id_message_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "message", "(Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// Cleanup is tied to the finally block, so a failing Java call still releases the
				// string reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_onHeadersReceived;
		static IntPtr id_onHeadersReceived;
		static Delegate GetOnHeadersReceivedHandler ()
		{
			if (cb_onHeadersReceived == null)
				cb_onHeadersReceived = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHeadersReceived);
			return cb_onHeadersReceived;
		}

		/// <summary>
		/// Java invokes this hook on managed subclasses when it calls onHeadersReceived, and
		/// control passes to the virtual OnHeadersReceived.
		/// </summary>
		static void n_OnHeadersReceived (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHeadersReceived ();
		}

		/// <summary>
		/// Protected hook that subclasses may override. A managed override that calls base reaches
		/// the Java implementation through the nonvirtual branch below.
		/// </summary>
		[Register ("onHeadersReceived", "()V", "GetOnHeadersReceivedHandler")]
		protected virtual unsafe void OnHeadersReceived ()
		{
			if (id_onHeadersReceived == IntPtr.Zero)
				id_onHeadersReceived = JNIEnv.GetMethodID (class_ref, "onHeadersReceived", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onHeadersReceived);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onHeadersReceived", "()V"));
		}

		static Delegate cb_onHeadersSent;
		static IntPtr id_onHeadersSent;
		static Delegate GetOnHeadersSentHandler ()
		{
			if (cb_onHeadersSent == null)
				cb_onHeadersSent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHeadersSent);
			return cb_onHeadersSent;
		}

		/// <summary>
		/// Forwards Java's onHeadersSent call to the managed virtual hook of a subclass.
		/// </summary>
		static void n_OnHeadersSent (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnHeadersSent ();
		}

		/// <summary>
		/// Same protected-hook pattern as OnHeadersReceived. An override that calls base still runs
		/// the Java implementation.
		/// </summary>
		[Register ("onHeadersSent", "()V", "GetOnHeadersSentHandler")]
		protected virtual unsafe void OnHeadersSent ()
		{
			if (id_onHeadersSent == IntPtr.Zero)
				id_onHeadersSent = JNIEnv.GetMethodID (class_ref, "onHeadersSent", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onHeadersSent);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onHeadersSent", "()V"));
		}

		static Delegate cb_onRequestCompleted_Ljava_lang_Exception_;
		static IntPtr id_onRequestCompleted_Ljava_lang_Exception_;
		static Delegate GetOnRequestCompleted_Ljava_lang_Exception_Handler ()
		{
			if (cb_onRequestCompleted_Ljava_lang_Exception_ == null)
				cb_onRequestCompleted_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRequestCompleted_Ljava_lang_Exception_);
			return cb_onRequestCompleted_Ljava_lang_Exception_;
		}

		static void n_OnRequestCompleted_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java exception is wrapped without transfer, because its reference belongs to the
			// Java caller.
			global::Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRequestCompleted (p0);
		}

		/// <summary>
		/// Protected completion hook. Its single argument is the exception passed to the Java
		/// onRequestCompleted.
		/// </summary>
		[Register ("onRequestCompleted", "(Ljava/lang/Exception;)V", "GetOnRequestCompleted_Ljava_lang_Exception_Handler")]
		protected virtual unsafe void OnRequestCompleted (global::Java.Lang.Exception p0)
		{
			if (id_onRequestCompleted_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onRequestCompleted_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onRequestCompleted", "(Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [1];
			// The exception's Java handle is passed directly, so no local reference needs cleaning
			// up.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onRequestCompleted_Ljava_lang_Exception_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRequestCompleted", "(Ljava/lang/Exception;)V"), __args);
		}

		static Delegate cb_protocol;
		static IntPtr id_protocol;
		static Delegate GetProtocolHandler ()
		{
			if (cb_protocol == null)
				cb_protocol = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Protocol);
			return cb_protocol;
		}

		static IntPtr n_Protocol (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed protocol string is turned into a new Java string for the caller, as in
			// n_Message.
			return JNIEnv.NewString (__this.Protocol ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http']/class[@name='AsyncHttpResponseImpl']/method[@name='protocol' and count(parameter)=0]"
		[Register ("protocol", "()Ljava/lang/String;", "GetProtocolHandler")]
		public virtual unsafe string Protocol ()
		{
			if (id_protocol == IntPtr.Zero)
				id_protocol = JNIEnv.GetMethodID (class_ref, "protocol", "()Ljava/lang/String;");
			// Both branches convert the returned Java string to a managed string and release its
			// local reference.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_protocol), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "protocol", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_protocol_Ljava_lang_String_;
		static IntPtr id_protocol_Ljava_lang_String_;
		static Delegate GetProtocol_Ljava_lang_String_Handler ()
		{
			if (cb_protocol_Ljava_lang_String_ == null)
				cb_protocol_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Protocol_Ljava_lang_String_);
			return cb_protocol_Ljava_lang_String_;
		}

		static IntPtr n_Protocol_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The protocol string argument is copied without taking over the Java caller's
			// reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Protocol (p0));
		}

		[Register ("protocol", "(Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;", "GetProtocol_Ljava_lang_String_Handler")]
		public virtual unsafe global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead Protocol (string p0)
		{
			if (id_protocol_Ljava_lang_String_ == IntPtr.Zero)
				id_protocol_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "protocol", "(Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;");
			// A Java string is created for the argument and deleted in the finally block,
			// mirroring Message(string), so a throwing call still frees it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallObjectMethod  (Handle, id_protocol_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "protocol", "(Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cache pair for setClosedCallback. The long names mirror the Java parameter type in the
		/// signature.
		/// </summary>
		static Delegate cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		static IntPtr id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		static Delegate GetSetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_);
			return cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		static void n_SetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback argument is wrapped without transfer and passed to the managed
			// SetClosedCallback, where a subclass override may intercept it.
			global::AndroidAsync.Callback.ICompletedCallback p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetClosedCallback (p0);
		}

		/// <summary>
		/// Stores a completion callback on the Java object. The managed ICompletedCallback is
		/// passed by its Java handle.
		/// </summary>
		[Register ("setClosedCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V", "GetSetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
		public virtual unsafe void SetClosedCallback (global::AndroidAsync.Callback.ICompletedCallback p0)
		{
			if (id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setClosedCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setClosedCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
		}

		static Delegate cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		static IntPtr id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		static Delegate GetSetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_Handler ()
		{
			if (cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == null)
				cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_);
			return cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		}

		static void n_SetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same pattern as the closed-callback setter, for the IWritableCallback argument.
			global::AndroidAsync.Callback.IWritableCallback p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetWriteableCallback (p0);
		}

		/// <summary>
		/// Sets the writeable callback on the Java side. There is no return value to chain.
		/// </summary>
		[Register ("setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V", "GetSetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_Handler")]
		public virtual unsafe void SetWriteableCallback (global::AndroidAsync.Callback.IWritableCallback p0)
		{
			if (id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == IntPtr.Zero)
				id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNIEnv.GetMethodID (class_ref, "setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V"), __args);
		}

		static Delegate cb_sink;
		static IntPtr id_sink;
		static Delegate GetSinkHandler ()
		{
			if (cb_sink == null)
				cb_sink = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Sink);
			return cb_sink;
		}

		static IntPtr n_Sink (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed subclass's data sink to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Sink ());
		}

		[Register ("sink", "()Lcom/elvavan/async/DataSink;", "GetSinkHandler")]
		public virtual unsafe global::AndroidAsync.IDataSink Sink ()
		{
			if (id_sink == IntPtr.Zero)
				id_sink = JNIEnv.GetMethodID (class_ref, "sink", "()Lcom/elvavan/async/DataSink;");
			// Wraps the Java DataSink returned by sink() as IDataSink.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (JNIEnv.CallObjectMethod  (Handle, id_sink), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sink", "()Lcom/elvavan/async/DataSink;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_sink_Lcom_elvavan_async_DataSink_;
		static IntPtr id_sink_Lcom_elvavan_async_DataSink_;
		static Delegate GetSink_Lcom_elvavan_async_DataSink_Handler ()
		{
			if (cb_sink_Lcom_elvavan_async_DataSink_ == null)
				cb_sink_Lcom_elvavan_async_DataSink_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Sink_Lcom_elvavan_async_DataSink_);
			return cb_sink_Lcom_elvavan_async_DataSink_;
		}

		static IntPtr n_Sink_Lcom_elvavan_async_DataSink_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The DataSink argument keeps its Java ownership and is wrapped without transfer.
			global::AndroidAsync.IDataSink p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Sink (p0));
		}

		[Register ("sink", "(Lcom/elvavan/async/DataSink;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;", "GetSink_Lcom_elvavan_async_DataSink_Handler")]
		public virtual unsafe global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead Sink (global::AndroidAsync.IDataSink p0)
		{
			if (id_sink_Lcom_elvavan_async_DataSink_ == IntPtr.Zero)
				id_sink_Lcom_elvavan_async_DataSink_ = JNIEnv.GetMethodID (class_ref, "sink", "(Lcom/elvavan/async/DataSink;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;");
			JValue* __args = stackalloc JValue [1];
			// The sink's Java handle is passed directly. The response head the Java method returns
			// allows chaining.
			__args [0] = new JValue (p0);
			global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallObjectMethod  (Handle, id_sink_Lcom_elvavan_async_DataSink_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IAsyncHttpClientMiddlewareResponseHead> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sink", "(Lcom/elvavan/async/DataSink;)Lcom/elvavan/async/http/AsyncHttpClientMiddleware$ResponseHead;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_socket;
		static IntPtr id_socket;
		static Delegate GetSocketHandler ()
		{
			if (cb_socket == null)
				cb_socket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Socket);
			return cb_socket;
		}

		static IntPtr n_Socket (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java the socket from a managed subclass's Socket override as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.Socket ());
		}

		[Register ("socket", "()Lcom/elvavan/async/AsyncSocket;", "GetSocketHandler")]
		public virtual unsafe global::AndroidAsync.IAsyncSocket Socket ()
		{
			if (id_socket == IntPtr.Zero)
				id_socket = JNIEnv.GetMethodID (class_ref, "socket", "()Lcom/elvavan/async/AsyncSocket;");
			// The Java AsyncSocket result is wrapped as IAsyncSocket, taking over the returned
			// local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (JNIEnv.CallObjectMethod  (Handle, id_socket), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.IAsyncSocket> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "socket", "()Lcom/elvavan/async/AsyncSocket;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_write_Lcom_elvavan_async_ByteBufferList_;
		static IntPtr id_write_Lcom_elvavan_async_ByteBufferList_;
		static Delegate GetWrite_Lcom_elvavan_async_ByteBufferList_Handler ()
		{
			if (cb_write_Lcom_elvavan_async_ByteBufferList_ == null)
				cb_write_Lcom_elvavan_async_ByteBufferList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Lcom_elvavan_async_ByteBufferList_);
			return cb_write_Lcom_elvavan_async_ByteBufferList_;
		}

		static void n_Write_Lcom_elvavan_async_ByteBufferList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ByteBufferList argument stays owned by Java and is wrapped without transfer
			// before reaching the managed Write.
			global::AndroidAsync.ByteBufferList p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Write (p0);
		}

		/// <summary>
		/// Passes the buffer list to the Java write method by its handle. Any managed override that
		/// calls base reaches the Java write through the nonvirtual branch.
		/// </summary>
		[Register ("write", "(Lcom/elvavan/async/ByteBufferList;)V", "GetWrite_Lcom_elvavan_async_ByteBufferList_Handler")]
		public virtual unsafe void Write (global::AndroidAsync.ByteBufferList p0)
		{
			if (id_write_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/ByteBufferList;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_write_Lcom_elvavan_async_ByteBufferList_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "(Lcom/elvavan/async/ByteBufferList;)V"), __args);
		}

		/// <summary>
		/// Only a delegate cache exists here, with no method ID, because DetachSocket is abstract
		/// and this class never calls a Java detachSocket itself.
		/// </summary>
		static Delegate cb_detachSocket;

		static Delegate GetDetachSocketHandler ()
		{
			if (cb_detachSocket == null)
				cb_detachSocket = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_DetachSocket);
			return cb_detachSocket;
		}

		/// <summary>
		/// Java calls this when detachSocket is invoked on a managed subclass instance. The
		/// subclass's result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_DetachSocket (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.AsyncHttpResponseImpl __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpResponseImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DetachSocket ());
		}

		/// <summary>
		/// Each concrete managed subclass must implement this. The Register attribute connects it
		/// to the Java detachSocket method through GetDetachSocketHandler.
		/// </summary>
		[Register ("detachSocket", "()Lcom/elvavan/async/AsyncSocket;", "GetDetachSocketHandler")]
		public abstract global::AndroidAsync.IAsyncSocket DetachSocket ();
	}
}
