/*
 * Wraps the Java spdy ByteString class with two calls: the static EncodeUtf8, which builds a
 * ByteString from a managed string, and Utf8, which reads one back as a string. class_ref finds
 * the Java class on first use and caches it in java_class_handle, and each method ID is resolved
 * once into a static field. The internal constructor only wraps references that already exist.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http.Spdy {

	[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/ByteString", DoNotGenerateAcw=true)]
	public sealed class ByteString : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/http/spdy/ByteString", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ByteString); }
		}

		internal ByteString (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_encodeUtf8_Ljava_lang_String_;
		[Register ("encodeUtf8", "(Ljava/lang/String;)Lcom/elvavan/async/http/spdy/ByteString;", "")]
		public static unsafe global::AndroidAsync.Http.Spdy.ByteString EncodeUtf8 (string s)
		{
			// Static method IDs are tied to the class, so one cached value serves every call.
			if (id_encodeUtf8_Ljava_lang_String_ == IntPtr.Zero)
				id_encodeUtf8_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "encodeUtf8", "(Ljava/lang/String;)Lcom/elvavan/async/http/spdy/ByteString;");
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_s);
				// The Java result comes back as a local reference and is handed to the wrapper
				// with TransferLocalRef, so the wrapper owns it; the argument string is still
				// freed in finally.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.CallStaticObjectMethod (class_ref, id_encodeUtf8_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

		static IntPtr id_utf8;
		[Register ("utf8", "()Ljava/lang/String;", "")]
		public unsafe string Utf8 ()
		{
			if (id_utf8 == IntPtr.Zero)
				id_utf8 = JNIEnv.GetMethodID (class_ref, "utf8", "()Ljava/lang/String;");
			// TransferLocalRef lets GetString release the returned local reference after it copies
			// the text.
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_utf8), JniHandleOwnership.TransferLocalRef);
		}
	}
}
