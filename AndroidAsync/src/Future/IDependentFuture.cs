/*
 * Binds a Java future that both yields a value and can be tied to a parent cancellable, combining
 * IFuture and IDependentCancellable without adding members of its own. IDependentFutureInvoker is
 * the managed wrapper for Java objects known only through this interface. It validates the handle
 * and keeps the object's class as a global reference. It forwards Get, TryGet, SetParent, Cancel,
 * IsDone and IsCancelled to Java through method IDs cached on first use.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	/// <summary>
	/// JavaTypeParameters records the Java type parameter T; on the managed side, values arrive as
	/// Java.Lang.Object.
	/// </summary>
	[Register ("com/elvavan/async/future/DependentFuture", "", "AndroidAsync.Future.IDependentFutureInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IDependentFuture : global::AndroidAsync.Future.IFuture, global::AndroidAsync.Future.IDependentCancellable
	{
	}

	[global::Android.Runtime.Register ("com/elvavan/async/future/DependentFuture", DoNotGenerateAcw=true)]
	internal class IDependentFutureInvoker : global::Java.Lang.Object, global::AndroidAsync.Future.IDependentFuture {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/future/DependentFuture");
		IntPtr class_ref;

		public static global::AndroidAsync.Future.IDependentFuture GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentFuture> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle whose Java object is not a DependentFuture makes construction fail with an
			// InvalidCastException naming the object's actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.future.DependentFuture"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDependentFutureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// Global, because the class reference must outlive the native frame in which it was
			// obtained. Every method ID lookup below uses it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IDependentFutureInvoker); }
		}

		IntPtr id_get;
		public unsafe global::Java.Lang.Object Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Object;");
			// The get result arrives as a local reference. TransferLocalRef makes the wrapper own
			// and release it, and a zero handle yields null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_get), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_tryGet;
		public unsafe global::Java.Lang.Object TryGet ()
		{
			if (id_tryGet == IntPtr.Zero)
				id_tryGet = JNIEnv.GetMethodID (class_ref, "tryGet", "()Ljava/lang/Object;");
			// Follows the same path as Get but calls tryGet. What either method returns before
			// completion is decided by the Java implementation.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_tryGet), JniHandleOwnership.TransferLocalRef);
		}

		IntPtr id_setParent_Lcom_elvavan_async_future_Cancellable_;
		public unsafe global::AndroidAsync.Future.IDependentCancellable SetParent (global::AndroidAsync.Future.ICancellable parent)
		{
			if (id_setParent_Lcom_elvavan_async_future_Cancellable_ == IntPtr.Zero)
				id_setParent_Lcom_elvavan_async_future_Cancellable_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;");
			// The parent is passed as the single JNI argument in a stack-allocated JValue.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (parent);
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
