/*
 * Bridges a Java completion callback, whose onCompleted takes an exception, in both directions.
 * When Java calls onCompleted on a managed implementation, the registered handler supplies a
 * delegate that resolves the managed target and forwards the call. When managed code holds a Java
 * implementation, the invoker wraps it and checks its type on construction. The invoker also keeps
 * a global reference to the object's runtime class for method lookup and releases it on dispose.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Callback {

	[Register ("com/elvavan/async/callback/CompletedCallback", "", "AndroidAsync.Callback.ICompletedCallbackInvoker")]
	public interface ICompletedCallback : IJavaObject
	{
		[Register ("onCompleted", "(Ljava/lang/Exception;)V", "GetOnCompleted_Ljava_lang_Exception_Handler:AndroidAsync.Callback.ICompletedCallbackInvoker, AndroidAsync")]
		void OnCompleted (global::Java.Lang.Exception ex);
	}

	[global::Android.Runtime.Register ("com/elvavan/async/callback/CompletedCallback", DoNotGenerateAcw=true)]
	internal class ICompletedCallbackInvoker : global::Java.Lang.Object, global::AndroidAsync.Callback.ICompletedCallback {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/callback/CompletedCallback");
		IntPtr class_ref;

		public static global::AndroidAsync.Callback.ICompletedCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (handle, transfer);
		}

		/// <summary>
		/// Called from the base constructor initializer, before any peer exists, so a Java object
		/// that does not implement the callback raises InvalidCastException instead of being
		/// wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.callback.CompletedCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after the delete makes a repeated Dispose skip deleting the same reference.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICompletedCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference stops being valid when the current native call returns. A
			// global one is kept for later method lookups, and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ICompletedCallbackInvoker); }
		}

		static Delegate cb_onCompleted_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnCompleted_Ljava_lang_Exception_Handler ()
		{
			// The delegate is built on first request and kept in a static field, so later requests
			// get the same instance.
			if (cb_onCompleted_Ljava_lang_Exception_ == null)
				cb_onCompleted_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompleted_Ljava_lang_Exception_);
			return cb_onCompleted_Ljava_lang_Exception_;
		}

		static void n_OnCompleted_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ex)
		{
			global::AndroidAsync.Callback.ICompletedCallback __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both references belong to the Java caller, so DoNotTransfer wraps them without
			// taking ownership.
			global::Java.Lang.Exception ex = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_ex, JniHandleOwnership.DoNotTransfer);
			__this.OnCompleted (ex);
		}
#pragma warning restore 0169

		IntPtr id_onCompleted_Ljava_lang_Exception_;
		public unsafe void OnCompleted (global::Java.Lang.Exception ex)
		{
			// Cached per instance and looked up on the wrapped object's own class, since different
			// invokers can wrap different implementing classes.
			if (id_onCompleted_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onCompleted_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onCompleted", "(Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (ex);
			JNIEnv.CallVoidMethod (Handle, id_onCompleted_Ljava_lang_Exception_, __args);
		}
	}
}
