/*
 * Exposes a Java cancellable interface to managed code, and lets managed code call Java objects
 * that implement it. The ICancellable interface uses Register attributes to tie each member to its
 * Java name and JNI signature. Those attributes also name the handler in ICancellableInvoker that
 * Java uses to reach a managed implementation. ICancellableInvoker wraps a Java object known only
 * through this interface. Its constructor checks the object's type and keeps a global reference to
 * its class, each member looks up and caches a JNI method ID on first use, and Dispose releases
 * that class reference.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	/// <summary>
	/// The third argument names the invoker type used when Java hands managed code an object of
	/// this interface that has no managed peer.
	/// </summary>
	[Register ("com/elvavan/async/future/Cancellable", "", "AndroidAsync.Future.ICancellableInvoker")]
	public interface ICancellable : IJavaObject
	{
		/// <summary>
		/// The connector string "Handler:Type, Assembly" names the static method that supplies the
		/// delegate Java calls when a managed class implements this member. The signature ()Z means
		/// no arguments and a boolean result.
		/// </summary>
		[Register ("cancel", "()Z", "GetCancelHandler:AndroidAsync.Future.ICancellableInvoker, AndroidAsync")]
		bool Cancel ();

		bool IsDone {
			[Register ("isDone", "()Z", "GetIsDoneHandler:AndroidAsync.Future.ICancellableInvoker, AndroidAsync")] get;
		}

		bool IsCancelled {
			[Register ("isCancelled", "()Z", "GetIsCancelledHandler:AndroidAsync.Future.ICancellableInvoker, AndroidAsync")] get;
		}
	}

	[global::Android.Runtime.Register ("com/elvavan/async/future/Cancellable", DoNotGenerateAcw=true)]
	internal class ICancellableInvoker : global::Java.Lang.Object, global::AndroidAsync.Future.ICancellable {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/future/Cancellable");
		IntPtr class_ref;

		public static global::AndroidAsync.Future.ICancellable GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base-constructor argument, so a handle of the wrong Java
			// type throws InvalidCastException before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.future.Cancellable"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICancellableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The runtime class is promoted to a global reference because the local one is valid
			// only in the current native frame. The local copy is then deleted to free its slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ICancellableInvoker); }
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Cancel);
			return cb_cancel;
		}

		static bool n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.ICancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Cancel ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance because class_ref is each object's own runtime class,
		/// which can differ between instances.
		/// </summary>
		IntPtr id_cancel;
		public unsafe bool Cancel ()
		{
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_cancel);
		}

		static Delegate cb_isDone;
#pragma warning disable 0169
		static Delegate GetIsDoneHandler ()
		{
			if (cb_isDone == null)
				cb_isDone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDone);
			return cb_isDone;
		}

		static bool n_IsDone (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.ICancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDone;
		}
#pragma warning restore 0169

		IntPtr id_isDone;
		public unsafe bool IsDone {
			get {
				if (id_isDone == IntPtr.Zero)
					id_isDone = JNIEnv.GetMethodID (class_ref, "isDone", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isDone);
			}
		}

		static Delegate cb_isCancelled;
#pragma warning disable 0169
		static Delegate GetIsCancelledHandler ()
		{
			if (cb_isCancelled == null)
				cb_isCancelled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCancelled);
			return cb_isCancelled;
		}

		static bool n_IsCancelled (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.ICancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCancelled;
		}
#pragma warning restore 0169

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
