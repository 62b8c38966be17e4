/*
 * Wraps a Java object of type WebSocket$PongCallback so managed code can call its onPongReceived
 * method, and carries Java calls of that method back into a managed implementation. Validate
 * checks the handle's type before the base constructor stores it, and the constructor keeps a
 * global reference to the object's Java class, which Dispose deletes. The outbound method caches
 * its method ID against that class and frees the temporary Java string after the call. Inbound
 * calls go through the cached delegate to n_OnPongReceived_Ljava_lang_String_.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[global::Android.Runtime.Register ("com/elvavan/async/http/WebSocket$PongCallback", DoNotGenerateAcw=true)]
	internal class IWebSocketPongCallbackInvoker : global::Java.Lang.Object, global::AndroidAsync.Http.IWebSocketPongCallback {
		/// <summary>
		/// Used only by Validate for the instance check; per-instance calls use class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/http/WebSocket$PongCallback");
		IntPtr class_ref;

		public static global::AndroidAsync.Http.IWebSocketPongCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketPongCallback> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the actual Java class when the handle is not a
		/// PongCallback; it runs before the base constructor takes the handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.http.WebSocket.PongCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference once and zeroes it, so a repeated Dispose does
			// nothing here before the base class cleans up.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWebSocketPongCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and then deleted, so it does
			// not occupy a local slot and stays valid after this JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IWebSocketPongCallbackInvoker); }
		}

		static Delegate cb_onPongReceived_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily and keeps it in the static field, so it is built at most
		/// once per field reset.
		/// </summary>
		static Delegate GetOnPongReceived_Ljava_lang_String_Handler ()
		{
			if (cb_onPongReceived_Ljava_lang_String_ == null)
				cb_onPongReceived_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPongReceived_Ljava_lang_String_);
			return cb_onPongReceived_Ljava_lang_String_;
		}

		/// <summary>
		/// Both incoming references belong to the Java caller, so they are read with DoNotTransfer
		/// before the managed OnPongReceived is called.
		/// </summary>
		static void n_OnPongReceived_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			global::AndroidAsync.Http.IWebSocketPongCallback __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketPongCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string s = JNIEnv.GetString (native_s, JniHandleOwnership.DoNotTransfer);
			__this.OnPongReceived (s);
		}
#pragma warning restore 0169

		IntPtr id_onPongReceived_Ljava_lang_String_;
		public unsafe void OnPongReceived (string s)
		{
			// Looked up against this instance's class_ref on first use and then cached in the
			// instance field.
			if (id_onPongReceived_Ljava_lang_String_ == IntPtr.Zero)
				id_onPongReceived_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onPongReceived", "(Ljava/lang/String;)V");
			// The finally block frees this local string reference whether or not CallVoidMethod
			// throws.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_s);
				JNIEnv.CallVoidMethod (Handle, id_onPongReceived_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}
	}
}
