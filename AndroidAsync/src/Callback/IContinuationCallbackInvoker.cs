/*
 * Wraps a Java object that implements the com/elvavan/async/callback/ContinuationCallback
 * interface so managed code can call its onContinue method through JNI, and also supplies the
 * static entry point through which Java calls into a managed implementation. The constructor
 * validates the handle against a class reference shared by all instances. It then pins the
 * object's own runtime class as a global reference, which OnContinue uses to look up and cache the
 * method ID. Dispose releases that global reference.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Callback {
	[Android.Runtime.Register ("com/elvavan/async/callback/ContinuationCallback", DoNotGenerateAcw=true)]
	internal class IContinuationCallbackInvoker : Java.Lang.Object, AndroidAsync.Callback.IContinuationCallback {
		/// <summary>
		/// Looked up once for the whole type; Validate uses it only for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = Android.Runtime.JNIEnv.FindClass ("com/elvavan/async/callback/ContinuationCallback");
		IntPtr class_ref;

		public static AndroidAsync.Callback.IContinuationCallback GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<AndroidAsync.Callback.IContinuationCallback> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before the wrapper takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format (
					"Unable to convert instance of type '{0}' to type '{1}'.",
					Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
					"com.elvavan.async.callback.ContinuationCallback"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after deleting it means a second Dispose skips the delete instead of
		/// freeing the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IContinuationCallbackInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's actual runtime class is promoted to a global reference so it outlives
			// the current JNI local frame; the local reference is then freed right away.
			IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IContinuationCallbackInvoker); }
		}

		static Delegate cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily and caches it in the static field, so later requests return
		/// the same instance.
		/// </summary>
		static Delegate GetOnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_);
			return cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		/// <summary>
		/// Path for calls coming from Java: the three raw handles are resolved to managed objects
		/// without taking ownership of them (DoNotTransfer), then dispatched to the managed
		/// OnContinue.
		/// </summary>
		static void n_OnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__continuation, IntPtr native__next)
		{
			AndroidAsync.Callback.IContinuationCallback __this = global::Java.Lang.Object.GetObject<AndroidAsync.Callback.IContinuationCallback> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			AndroidAsync.Future.Continuation p0 = global::Java.Lang.Object.GetObject<AndroidAsync.Future.Continuation> (native__continuation, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			AndroidAsync.Callback.ICompletedCallback p1 = global::Java.Lang.Object.GetObject<AndroidAsync.Callback.ICompletedCallback> (native__next, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.OnContinue (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_;
		public unsafe void OnContinue (AndroidAsync.Future.Continuation continuation, AndroidAsync.Callback.ICompletedCallback next)
		{
			// The method ID is resolved against class_ref on the first call and cached per
			// instance for later calls.
			if (id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ = Android.Runtime.JNIEnv.GetMethodID (class_ref, "onContinue", "(Lcom/elvavan/async/future/Continuation;Lcom/elvavan/async/callback/CompletedCallback;)V");
			// The two arguments go into stack slots in the order the JNI signature declares them:
			// continuation first, then next.
			Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue [2];
			__args [0] = new Android.Runtime.JValue (continuation);
			__args [1] = new Android.Runtime.JValue (next);
			Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_, __args);
		}

	}
}
