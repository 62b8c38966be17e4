/*
 * Maps the Java interface com/elvavan/async/DataSink onto C#: IDataSink declares its members with
 * their Java names and JNI signatures, and IDataSinkInvoker implements them over a handle to an
 * existing Java object. Calls from C# into a Java sink go through the invoker's public members,
 * which look up a method ID on the object's class once and then call it through JNIEnv. Calls from
 * Java into a C# implementation go the other way. There, the third string of a member's Register
 * attribute names a static Get...Handler method, whose cached delegate wraps an n_ method that
 * turns the raw handles back into managed objects and calls the interface member. Object results
 * cross as local JNI references in both directions.
 */
using System;
using Android.Runtime;

namespace AndroidAsync {

	/// <summary>
	/// The third string names the invoker type, which wraps a Java object implementing DataSink
	/// when it reaches C# without a managed peer of its own.
	/// </summary>
	[Register ("com/elvavan/async/DataSink", "", "AndroidAsync.IDataSinkInvoker")]
	public interface IDataSink : IJavaObject
	{
		/// <summary>
		/// The attribute gives the Java method name, its JNI signature (one ByteBufferList
		/// argument, V for a void return) and the connector, which names the handler method and the
		/// type that holds it.
		/// </summary>
		[Register ("write", "(Lcom/elvavan/async/ByteBufferList;)V", "GetWrite_Lcom_elvavan_async_ByteBufferList_Handler:AndroidAsync.IDataSinkInvoker, AndroidAsync")]
		void Write (global::AndroidAsync.ByteBufferList bb);

		[Register ("setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V", "GetSetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_Handler:AndroidAsync.IDataSinkInvoker, AndroidAsync")]
		void SetWriteableCallback (global::AndroidAsync.Callback.IWritableCallback handler);

		[Register ("getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;", "GetGetWriteableCallbackHandler:AndroidAsync.IDataSinkInvoker, AndroidAsync")]
		global::AndroidAsync.Callback.IWritableCallback GetWriteableCallback ();

		/// <summary>
		/// The attribute sits on the getter because Java sees only the method isOpen; ()Z means no
		/// arguments and a Java boolean result.
		/// </summary>
		bool IsOpen {
			[Register ("isOpen", "()Z", "GetIsOpenHandler:AndroidAsync.IDataSinkInvoker, AndroidAsync")] get;
		}

		[Register ("end", "()V", "GetEndHandler:AndroidAsync.IDataSinkInvoker, AndroidAsync")]
		void End ();

		[Register ("setClosedCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V", "GetSetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler:AndroidAsync.IDataSinkInvoker, AndroidAsync")]
		void SetClosedCallback (global::AndroidAsync.Callback.ICompletedCallback handler);

		[Register ("getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;", "GetGetClosedCallbackHandler:AndroidAsync.IDataSinkInvoker, AndroidAsync")]
		global::AndroidAsync.Callback.ICompletedCallback GetClosedCallback ();

		global::AndroidAsync.AsyncServer Server {
			[Register ("getServer", "()Lcom/elvavan/async/AsyncServer;", "GetGetServerHandler:AndroidAsync.IDataSinkInvoker, AndroidAsync")] get;
		}
	}

	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is made for this type, so it can only wrap
	/// Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/DataSink", DoNotGenerateAcw=true)]
	internal class IDataSinkInvoker : global::Java.Lang.Object, global::AndroidAsync.IDataSink {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/DataSink");
		/// <summary>
		/// Global reference to the wrapped object's own class, which may be any class that
		/// implements DataSink. Method IDs are looked up on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed peer for the handle if there is one and otherwise creates a
		/// wrapper; transfer says whether the caller's reference is taken over.
		/// </summary>
		public static global::AndroidAsync.IDataSink GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle, so an object that does not implement
		/// DataSink is rejected with InvalidCastException and never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.DataSink"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before the base class releases the object handle. Zeroing
		/// the field makes a second Dispose skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which stops being valid once the current
		/// native frame ends. It is therefore copied to a global reference that lives as long as
		/// this wrapper, and the local one is freed at once.
		/// </summary>
		public IDataSinkInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Both are reported to the base class as the Java class and the managed type this wrapper
		/// stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IDataSinkInvoker); }
		}

		/// <summary>
		/// Static and built on first request, so every Java call to write on any C# implementation
		/// shares one delegate.
		/// </summary>
		static Delegate cb_write_Lcom_elvavan_async_ByteBufferList_;
#pragma warning disable 0169
		/// <summary>
		/// The connector on Write names this method. The runtime calls it to get the delegate it
		/// binds to write when a C# class implements IDataSink.
		/// </summary>
		static Delegate GetWrite_Lcom_elvavan_async_ByteBufferList_Handler ()
		{
			if (cb_write_Lcom_elvavan_async_ByteBufferList_ == null)
				cb_write_Lcom_elvavan_async_ByteBufferList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Write_Lcom_elvavan_async_ByteBufferList_);
			return cb_write_Lcom_elvavan_async_ByteBufferList_;
		}

		/// <summary>
		/// Entry point for a call from Java: the first handle is the JNI environment, the second
		/// the Java object and the third the argument. DoNotTransfer leaves both references owned
		/// by Java, which frees them after the call returns.
		/// </summary>
		static void n_Write_Lcom_elvavan_async_ByteBufferList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.ByteBufferList bb = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.Write (bb);
		}
#pragma warning restore 0169

		IntPtr id_write_Lcom_elvavan_async_ByteBufferList_;
		/// <summary>
		/// The method ID is cached per instance after the first lookup. It is looked up on
		/// class_ref, the object's concrete class, and not on the interface.
		/// </summary>
		public unsafe void Write (global::AndroidAsync.ByteBufferList bb)
		{
			if (id_write_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/ByteBufferList;)V");
			// A single stack slot carries the argument's handle for the call; it is gone when the
			// method returns, which is after Java has finished.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bb);
			JNIEnv.CallVoidMethod (Handle, id_write_Lcom_elvavan_async_ByteBufferList_, __args);
		}

		static Delegate cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
#pragma warning disable 0169
		static Delegate GetSetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_Handler ()
		{
			if (cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == null)
				cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_);
			return cb_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		}

		static void n_SetWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.IWritableCallback handler = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (native_handler, JniHandleOwnership.DoNotTransfer);
			__this.SetWriteableCallback (handler);
		}
#pragma warning restore 0169

		IntPtr id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_;
		public unsafe void SetWriteableCallback (global::AndroidAsync.Callback.IWritableCallback handler)
		{
			if (id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ == IntPtr.Zero)
				id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_ = JNIEnv.GetMethodID (class_ref, "setWriteableCallback", "(Lcom/elvavan/async/callback/WritableCallback;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (handler);
			JNIEnv.CallVoidMethod (Handle, id_setWriteableCallback_Lcom_elvavan_async_callback_WritableCallback_, __args);
		}

		static Delegate cb_getWriteableCallback;
#pragma warning disable 0169
		static Delegate GetGetWriteableCallbackHandler ()
		{
			if (cb_getWriteableCallback == null)
				cb_getWriteableCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWriteableCallback);
			return cb_getWriteableCallback;
		}

		/// <summary>
		/// Unlike the void handlers, this one must hand a result back to Java.
		/// </summary>
		static IntPtr n_GetWriteableCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned callback, and Java
			// owns that reference from then on.
			return JNIEnv.ToLocalJniHandle (__this.GetWriteableCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getWriteableCallback;
		public unsafe global::AndroidAsync.Callback.IWritableCallback GetWriteableCallback ()
		{
			if (id_getWriteableCallback == IntPtr.Zero)
				id_getWriteableCallback = JNIEnv.GetMethodID (class_ref, "getWriteableCallback", "()Lcom/elvavan/async/callback/WritableCallback;");
			// CallObjectMethod returns a local reference. TransferLocalRef lets GetObject take it
			// over and free it, so no reference outlives the call.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (JNIEnv.CallObjectMethod (Handle, id_getWriteableCallback), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_isOpen;
#pragma warning disable 0169
		static Delegate GetIsOpenHandler ()
		{
			if (cb_isOpen == null)
				cb_isOpen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOpen);
			return cb_isOpen;
		}

		/// <summary>
		/// The managed bool travels back to Java as the Z result in the signature.
		/// </summary>
		static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOpen;
		}
#pragma warning restore 0169

		IntPtr id_isOpen;
		public unsafe bool IsOpen {
			get {
				if (id_isOpen == IntPtr.Zero)
					id_isOpen = JNIEnv.GetMethodID (class_ref, "isOpen", "()Z");
				// CallBooleanMethod matches the ()Z signature; a mismatched Call method would
				// misread the result.
				return JNIEnv.CallBooleanMethod (Handle, id_isOpen);
			}
		}

		static Delegate cb_end;
#pragma warning disable 0169
		static Delegate GetEndHandler ()
		{
			if (cb_end == null)
				cb_end = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_End);
			return cb_end;
		}

		static void n_End (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.End ();
		}
#pragma warning restore 0169

		IntPtr id_end;
		public unsafe void End ()
		{
			if (id_end == IntPtr.Zero)
				id_end = JNIEnv.GetMethodID (class_ref, "end", "()V");
			// end takes no arguments, so no JValue array is built.
			JNIEnv.CallVoidMethod (Handle, id_end);
		}

		static Delegate cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning disable 0169
		static Delegate GetSetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_);
			return cb_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		static void n_SetClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_handler)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback handler = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native_handler, JniHandleOwnership.DoNotTransfer);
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
			JNIEnv.CallVoidMethod (Handle, id_setClosedCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}

		static Delegate cb_getClosedCallback;
#pragma warning disable 0169
		static Delegate GetGetClosedCallbackHandler ()
		{
			if (cb_getClosedCallback == null)
				cb_getClosedCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClosedCallback);
			return cb_getClosedCallback;
		}

		static IntPtr n_GetClosedCallback (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetClosedCallback ());
		}
#pragma warning restore 0169

		IntPtr id_getClosedCallback;
		public unsafe global::AndroidAsync.Callback.ICompletedCallback GetClosedCallback ()
		{
			if (id_getClosedCallback == IntPtr.Zero)
				id_getClosedCallback = JNIEnv.GetMethodID (class_ref, "getClosedCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
			// Same ownership as GetWriteableCallback: the local reference returned by Java is
			// handed to GetObject and freed there.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle, id_getClosedCallback), JniHandleOwnership.TransferLocalRef);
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
			global::AndroidAsync.IDataSink __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Server);
		}
#pragma warning restore 0169

		IntPtr id_getServer;
		public unsafe global::AndroidAsync.AsyncServer Server {
			get {
				if (id_getServer == IntPtr.Zero)
					id_getServer = JNIEnv.GetMethodID (class_ref, "getServer", "()Lcom/elvavan/async/AsyncServer;");
				// Follows the same pattern: the ID is cached on first use, and the local reference
				// returned by Java is taken over by GetObject.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.AsyncServer> (JNIEnv.CallObjectMethod (Handle, id_getServer), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
