/*
 * Binds a Java cancellable that can be attached to a parent, extending the ICancellable contract
 * with SetParent. The interface maps SetParent to its Java method. IDependentCancellableInvoker
 * calls any Java implementation through JNI, with the same validation, class-reference handling
 * and method-ID caching as the other invokers. When Java calls a managed implementation, the
 * static handler converts both JNI handles to managed wrappers, invokes SetParent, and turns the
 * result back into a local handle for Java.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	[Register ("com/elvavan/async/future/DependentCancellable", "", "AndroidAsync.Future.IDependentCancellableInvoker")]
	public interface IDependentCancellable : global::AndroidAsync.Future.ICancellable
	{
		/// <summary>
		/// The JNI signature takes one Cancellable argument and returns a DependentCancellable. The
		/// handler named here lives in IDependentCancellableInvoker.
		/// </summary>
		[Register ("setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;", "GetSetParent_Lcom_elvavan_async_future_Cancellable_Handler:AndroidAsync.Future.IDependentCancellableInvoker, AndroidAsync")]
		global::AndroidAsync.Future.IDependentCancellable SetParent (global::AndroidAsync.Future.ICancellable parent);
	}

	[global::Android.Runtime.Register ("com/elvavan/async/future/DependentCancellable", DoNotGenerateAcw=true)]
	internal class IDependentCancellableInvoker : global::Java.Lang.Object, global::AndroidAsync.Future.IDependentCancellable {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/future/DependentCancellable");
		IntPtr class_ref;

		public static global::AndroidAsync.Future.IDependentCancellable GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentCancellable> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.future.DependentCancellable"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is zeroed after release so that a second Dispose does not delete the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDependentCancellableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IDependentCancellableInvoker); }
		}

		static Delegate cb_setParent_Lcom_elvavan_async_future_Cancellable_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-callable delegate once and reuses it. This method is reached only
		/// through the name in the Register connector string.
		/// </summary>
		static Delegate GetSetParent_Lcom_elvavan_async_future_Cancellable_Handler ()
		{
			if (cb_setParent_Lcom_elvavan_async_future_Cancellable_ == null)
				cb_setParent_Lcom_elvavan_async_future_Cancellable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_elvavan_async_future_Cancellable_);
			return cb_setParent_Lcom_elvavan_async_future_Cancellable_;
		}

		static IntPtr n_SetParent_Lcom_elvavan_async_future_Cancellable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			// DoNotTransfer leaves both references owned by the Java caller, so the wrappers built
			// here do not free them.
			global::AndroidAsync.Future.IDependentCancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentCancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Future.ICancellable parent = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (native_parent, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference that Java takes over; a null
			// managed result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.SetParent (parent));
		}
#pragma warning restore 0169

		IntPtr id_setParent_Lcom_elvavan_async_future_Cancellable_;
		public unsafe global::AndroidAsync.Future.IDependentCancellable SetParent (global::AndroidAsync.Future.ICancellable parent)
		{
			if (id_setParent_Lcom_elvavan_async_future_Cancellable_ == IntPtr.Zero)
				id_setParent_Lcom_elvavan_async_future_Cancellable_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;");
			// The single argument is packed into a stack-allocated JValue array, which lives only
			// for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (parent);
			// The returned local reference is handed to the wrapper with TransferLocalRef, so the
			// wrapper takes ownership and releases it.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentCancellable> (JNIEnv.CallObjectMethod (Handle, id_setParent_Lcom_elvavan_async_future_Cancellable_, __args), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_cancel;
		public unsafe bool Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_cancel);
		}

		IntPtr id_isDone;
		public unsafe bool IsDone {
			get {
				if (id_isDone == IntPtr.Zero)
					id_isDone = JNIEnv.GetMethodID (class_ref, "isDone", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isDone);
			}
		}

		IntPtr id_isCancelled;
		public unsafe bool IsCancelled {
			get {
				if (id_isCancelled == IntPtr.Zero)
					id_isCancelled = JNIEnv.GetMethodID (class_ref, "isCancelled", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isCancelled);
			}
		}
	}
}
