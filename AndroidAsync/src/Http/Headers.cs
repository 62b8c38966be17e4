/*
 * Wraps a Java header collection through JNI. Managed code can create an empty one, set a header
 * to a value and read a header back as a string. The constructor follows the same two-step pattern
 * as the other wrappers, and each method caches its method ID on first use.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[global::Android.Runtime.Register ("com/elvavan/async/http/Headers", DoNotGenerateAcw=true)]
	public sealed class Headers : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/http/Headers", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Headers); }
		}

		internal Headers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor ID for the no-argument Java constructor. It is cached the first time a plain
		/// Headers, not a subclass, is created.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe Headers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, so there is nothing to create.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass is built through its own registered Java class, using the "()V"
			// signature.
			if (GetType () != typeof (Headers)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle is stored before FinishCreateInstance runs the Java constructor.
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The Java set returns a Headers object. It is wrapped and returned, so further calls can
		/// use the result.
		/// </summary>
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elvavan/async/http/Headers;", "")]
		public unsafe global::AndroidAsync.Http.Headers Set (string header, string value)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elvavan/async/http/Headers;");
			// Both arguments become Java strings, and the finally block deletes both.
			IntPtr native_header = JNIEnv.NewString (header);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_header);
				__args [1] = new JValue (native_value);
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Headers> (JNIEnv.CallObjectMethod (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_header);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_get_Ljava_lang_String_;
		/// <summary>
		/// Converts the header name, calls the Java get, and turns the Java string result into a
		/// managed string. The conversion takes over the result's local reference.
		/// </summary>
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string Get (string header)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_header = JNIEnv.NewString (header);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_header);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_header);
			}
		}
	}
}
