/*
 * Wraps a Java object of type WebSocket$StringCallback so managed code can call onStringAvailable
 * on it, and routes Java calls of that method into a managed implementation. The constructor runs
 * Validate on the handle, then keeps a global reference to the object's own Java class for method
 * lookups; Dispose deletes that reference. OnStringAvailable sends a string to Java as a local
 * reference that is freed in finally, while n_OnStringAvailable_Ljava_lang_String_, reached
 * through a cached delegate, converts the Java string and calls the managed object.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[global::Android.Runtime.Register ("com/elvavan/async/http/WebSocket$StringCallback", DoNotGenerateAcw=true)]
	internal class IWebSocketStringCallbackInvoker : global::Java.Lang.Object, global::AndroidAsync.Http.IWebSocketStringCallback {
		/// <summary>
		/// Class reference used solely to check incoming handles in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/elvavan/async/http/WebSocket$StringCallback");
		IntPtr class_ref;

		public static global::AndroidAsync.Http.IWebSocketStringCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketStringCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle that is not an instance of StringCallback is rejected with
			// InvalidCastException before the base class takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.elvavan.async.http.WebSocket.StringCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from deleting the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWebSocketStringCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promoting the class reference to a global one and deleting the local one leaves a
			// reference that outlives the constructor's JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IWebSocketStringCallbackInvoker); }
		}

		static Delegate cb_onStringAvailable_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is created on the first request only and cached in the static field for
		/// later requests.
		/// </summary>
		static Delegate GetOnStringAvailable_Ljava_lang_String_Handler ()
		{
			if (cb_onStringAvailable_Ljava_lang_String_ == null)
				cb_onStringAvailable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnStringAvailable_Ljava_lang_String_);
			return cb_onStringAvailable_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads both Java references without taking ownership, converts the string, and passes it
		/// to the managed OnStringAvailable.
		/// </summary>
		static void n_OnStringAvailable_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			global::AndroidAsync.Http.IWebSocketStringCallback __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.IWebSocketStringCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string s = JNIEnv.GetString (native_s, JniHandleOwnership.DoNotTransfer);
			__this.OnStringAvailable (s);
		}
#pragma warning restore 0169

		IntPtr id_onStringAvailable_Ljava_lang_String_;
		public unsafe void OnStringAvailable (string s)
		{
			// The method ID is fetched once per instance from class_ref; zero marks it as not yet
			// resolved.
			if (id_onStringAvailable_Ljava_lang_String_ == IntPtr.Zero)
				id_onStringAvailable_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onStringAvailable", "(Ljava/lang/String;)V");
			// This local reference is owned here and is deleted in finally even when the Java
			// method throws.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_s);
				JNIEnv.CallVoidMethod (Handle, id_onStringAvailable_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}
	}
}
