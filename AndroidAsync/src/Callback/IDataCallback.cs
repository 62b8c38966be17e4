/*
 * Bridges a Java data callback, whose onDataAvailable receives an emitter and a byte-buffer list,
 * between Java and managed code. Java reaches a managed implementation through the handler named
 * in the register attribute, which wraps both arguments as peers and forwards them. A Java
 * implementation is wrapped by the invoker, which validates its type, keeps a global reference to
 * its class and calls the Java method with the two arguments.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Callback {

	[Register ("com/elvavan/async/callback/DataCallback", "", "AndroidAsync.Callback.IDataCallbackInvoker")]
	public interface IDataCallback : IJavaObject
	{
		/// <summary>
		/// The third argument names the static handler on the invoker that supplies the native
		/// delegate used when Java calls into a managed implementation.
		/// </summary>
		[Register ("onDataAvailable", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/ByteBufferList;)V", "GetOnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_Handler:AndroidAsync.Callback.IDataCallbackInvoker, AndroidAsync")]
		void OnDataAvailable (global::AndroidAsync.IDataEmitter emitter, global::AndroidAsync.ByteBufferList bb);
	}

	[global::Android.Runtime.Register ("com/elvavan/async/callback/DataCallback", DoNotGenerateAcw=true)]
	internal class IDataCallbackInvoker : global::Java.Lang.Object, global::AndroidAsync.Callback.IDataCallback {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/callback/DataCallback");
		IntPtr class_ref;

		public static global::AndroidAsync.Callback.IDataCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor runs, so a handle to any other Java type fails
			// with InvalidCastException naming both types.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.callback.DataCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Cleared so a second Dispose does not delete the same global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The wrapped object's runtime class is pinned with a global reference, because the
			// local reference dies when the current native call returns.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IDataCallbackInvoker); }
		}

		static Delegate cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_;
#pragma warning disable 0169
		static Delegate GetOnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_Handler ()
		{
			if (cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ == null)
				cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_);
			return cb_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_;
		}

		static void n_OnDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emitter, IntPtr native_bb)
		{
			// The caller owns these references, so DoNotTransfer keeps the wrappers from freeing
			// them. The emitter and bb reach the managed method as peers of the Java arguments.
			global::AndroidAsync.Callback.IDataCallback __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IDataCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataEmitter emitter = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (native_emitter, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.ByteBufferList bb = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.OnDataAvailable (emitter, bb);
		}
#pragma warning restore 0169

		IntPtr id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_;
		public unsafe void OnDataAvailable (global::AndroidAsync.IDataEmitter emitter, global::AndroidAsync.ByteBufferList bb)
		{
			// Cached per instance because class_ref is the wrapped object's own class.
			if (id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
				id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "onDataAvailable", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/ByteBufferList;)V");
			// Arguments go in signature order, emitter then bb. Swapping them would pass objects
			// of the wrong Java types.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (emitter);
			__args [1] = new JValue (bb);
			JNIEnv.CallVoidMethod (Handle, id_onDataAvailable_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_ByteBufferList_, __args);
		}
	}
}
