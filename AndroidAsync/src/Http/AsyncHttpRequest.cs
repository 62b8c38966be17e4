/*
 * Wraps a Java HTTP request class. Managed code can build a request from a URI and a method name
 * and add headers. Each call is forwarded through JNI using a cached method ID.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http {

	[global::Android.Runtime.Register ("com/elvavan/async/http/AsyncHttpRequest", DoNotGenerateAcw=true)]
	public sealed class AsyncHttpRequest : global::Java.Lang.Object {
		/// <summary>
		/// Class reference cache, filled the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/http/AsyncHttpRequest", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AsyncHttpRequest); }
		}

		/// <summary>
		/// Wraps an existing Java request handle, for example the one Java returns from AddHeader.
		/// </summary>
		internal AsyncHttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_net_URI_Ljava_lang_String_;
		[Register (".ctor", "(Ljava/net/URI;Ljava/lang/String;)V", "")]
		public unsafe AsyncHttpRequest (global::Java.Net.URI uri, string method) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so no second object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// method becomes a Java string. The finally block deletes its local reference on every
			// path, including the early return for subclasses.
			IntPtr native_method = JNIEnv.NewString (method);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (uri);
				__args [1] = new JValue (native_method);
				// A managed subclass needs the Java class registered for that subclass. It is
				// therefore created by its type and signature, not through the cached constructor
				// ID.
				if (GetType () != typeof (AsyncHttpRequest)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/net/URI;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/net/URI;Ljava/lang/String;)V", __args);
					return;
				}
				if (id_ctor_Ljava_net_URI_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_net_URI_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/net/URI;Ljava/lang/String;)V");
				// Creation happens in two steps. StartCreateInstance makes the object and
				// SetHandle stores it, and only then does FinishCreateInstance run the Java
				// constructor with the same arguments.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_net_URI_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_net_URI_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_method);
			}
		}

		static IntPtr id_addHeader_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// The Java addHeader returns a request, which is wrapped and returned, so calls can be
		/// chained.
		/// </summary>
		[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpRequest;", "")]
		public unsafe global::AndroidAsync.Http.AsyncHttpRequest AddHeader (string name, string value)
		{
			if (id_addHeader_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addHeader", "(Ljava/lang/String;Ljava/lang/String;)Lcom/elvavan/async/http/AsyncHttpRequest;");
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_name);
				__args [1] = new JValue (native_value);
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.AsyncHttpRequest> (JNIEnv.CallObjectMethod (Handle, id_addHeader_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both temporary strings are deleted whether the call returned or threw.
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
