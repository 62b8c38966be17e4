/*
 * Wraps a Java exception class for C# through the Android JNI runtime, so managed code can
 * construct, throw and catch it. The Java class reference and the string-constructor method ID are
 * each looked up on first use and cached in static fields. The string constructor creates the
 * Java-side object and binds its handle to this instance.
 */
using System;

namespace AndroidAsync.Http.Filter
{
	[global::Android.Runtime.RegisterAttribute ("com/elvavan/async/http/filter/ChunkedDataException", DoNotGenerateAcw = true)]
	public class ChunkedDataException : global::Java.Lang.Exception
	{
		/// <summary>
		/// Cache filled by FindClass the first time class_ref is read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return global::Android.Runtime.JNIEnv.FindClass ("com/elvavan/async/http/filter/ChunkedDataException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChunkedDataException); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides who owns the reference.
		/// </summary>
		protected ChunkedDataException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ChunkedDataException (string message) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by a derived constructor means the Java object exists.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
				__args [0] = new global::Android.Runtime.JValue (native_message);
				// Subclasses build through their own runtime type so the Java object matches the
				// managed type.
				if (GetType () != typeof (ChunkedDataException)) {
					SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				// Frees the Java string's local reference even if construction throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
