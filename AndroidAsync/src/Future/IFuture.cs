/*
 * Binds a Java future that produces a single value, adding Get and TryGet to the ICancellable
 * contract. The interface's Register attributes link both members to Java methods and to handlers
 * in IFutureInvoker. That class works in two directions. Its n_ methods let Java call a managed
 * implementation, converting handles to wrappers and results back to local references. Its
 * instance members let managed code call a Java implementation through method IDs cached on the
 * object's own class.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	[Register ("com/elvavan/async/future/Future", "", "AndroidAsync.Future.IFutureInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IFuture : global::AndroidAsync.Future.ICancellable
	{
		// ()Ljava/lang/Object; means no arguments and an object result, so values of type
		// parameter T reach managed code as Java.Lang.Object.
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:AndroidAsync.Future.IFutureInvoker, AndroidAsync")]
		global::Java.Lang.Object Get ();

		[Register ("tryGet", "()Ljava/lang/Object;", "GetTryGetHandler:AndroidAsync.Future.IFutureInvoker, AndroidAsync")]
		global::Java.Lang.Object TryGet ();
	}

	[global::Android.Runtime.Register ("com/elvavan/async/future/Future", DoNotGenerateAcw=true)]
	internal class IFutureInvoker : global::Java.Lang.Object, global::AndroidAsync.Future.IFuture {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/future/Future");
		IntPtr class_ref;

		public static global::AndroidAsync.Future.IFuture GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.future.Future"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is released and zeroed before the base Dispose, so it is
			// freed exactly once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFutureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields the object's concrete class, so the method IDs below resolve
			// to that class's own implementation.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IFutureInvoker); }
		}

		static Delegate cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			// Built once per type and then kept, so every Java call into a managed Get reuses the
			// same marshalling delegate.
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
			return cb_get;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object behind the Java this pointer without taking ownership of
			// the caller's reference.
			global::AndroidAsync.Future.IFuture __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted to a new local reference for Java; a null result is
			// passed as a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		IntPtr id_get;
		public unsafe global::Java.Lang.Object Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Object;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_get), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_tryGet;
#pragma warning disable 0169
		static Delegate GetTryGetHandler ()
		{
			if (cb_tryGet == null)
				cb_tryGet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TryGet);
			return cb_tryGet;
		}

		static IntPtr n_TryGet (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.IFuture __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TryGet ());
		}
#pragma warning restore 0169

		IntPtr id_tryGet;
		public unsafe global::Java.Lang.Object TryGet ()
		{
			if (id_tryGet == IntPtr.Zero)
				id_tryGet = JNIEnv.GetMethodID (class_ref, "tryGet", "()Ljava/lang/Object;");
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_tryGet), JniHandleOwnership.TransferLocalRef);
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
