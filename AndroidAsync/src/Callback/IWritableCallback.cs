/*
 * Bridges a Java callback with one argument-free method, onWriteable, between Java and managed
 * code. Java reaches a managed implementation through the registered handler. The invoker wraps a
 * Java implementation after checking its type, and calls onWriteable through a method ID cached
 * against the object's own class.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Callback {

	[Register ("com/elvavan/async/callback/WritableCallback", "", "AndroidAsync.Callback.IWritableCallbackInvoker")]
	public interface IWritableCallback : IJavaObject
	{
		[Register ("onWriteable", "()V", "GetOnWriteableHandler:AndroidAsync.Callback.IWritableCallbackInvoker, AndroidAsync")]
		void OnWriteable ();
	}

	[global::Android.Runtime.Register ("com/elvavan/async/callback/WritableCallback", DoNotGenerateAcw=true)]
	internal class IWritableCallbackInvoker : global::Java.Lang.Object, global::AndroidAsync.Callback.IWritableCallback {
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/callback/WritableCallback");
		IntPtr class_ref;

		public static global::AndroidAsync.Callback.IWritableCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base initializer and rejects objects that do not implement the
			// callback with InvalidCastException.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.callback.WritableCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroed so repeated Dispose calls skip the delete.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWritableCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// The global reference outlives the native frame; the local one is deleted
			// immediately.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IWritableCallbackInvoker); }
		}

		static Delegate cb_onWriteable;
#pragma warning disable 0169
		static Delegate GetOnWriteableHandler ()
		{
			// Created on first request and reused for later ones.
			if (cb_onWriteable == null)
				cb_onWriteable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnWriteable);
			return cb_onWriteable;
		}

		static void n_OnWriteable (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed object behind the Java receiver without taking ownership of its
			// reference, then forwards the call.
			global::AndroidAsync.Callback.IWritableCallback __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IWritableCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnWriteable ();
		}
#pragma warning restore 0169

		IntPtr id_onWriteable;
		public unsafe void OnWriteable ()
		{
			// Looked up lazily on the first call and reused by later calls on this invoker.
			if (id_onWriteable == IntPtr.Zero)
				id_onWriteable = JNIEnv.GetMethodID (class_ref, "onWriteable", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onWriteable);
		}
	}
}
