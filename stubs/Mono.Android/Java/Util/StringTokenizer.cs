// Stand-in for Xamarin.Android's binding of java.util.StringTokenizer: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Util {

	/// <summary>
	/// Binds only the (str, delim) constructor, HasMoreElements and NextToken(); Xamarin.Android's
	/// class also binds the other constructors, CountTokens, HasMoreTokens, NextElement and
	/// NextToken(delim).
	/// </summary>
	[global::Android.Runtime.Register ("java/util/StringTokenizer", DoNotGenerateAcw=true)]
	public class StringTokenizer : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/util/StringTokenizer", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StringTokenizer); }
		}

		protected StringTokenizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe StringTokenizer (string str, string delim) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			IntPtr native_str = JNIEnv.NewString (str);
			IntPtr native_delim = JNIEnv.NewString (delim);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_str);
				__args [1] = new JValue (native_delim);
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
				JNIEnv.DeleteLocalRef (native_delim);
			}
		}

		static IntPtr id_hasMoreElements;
		public bool HasMoreElements {
			[global::Android.Runtime.Register ("hasMoreElements", "()Z", "")]
			get {
				if (id_hasMoreElements == IntPtr.Zero)
					id_hasMoreElements = JNIEnv.GetMethodID (class_ref, "hasMoreElements", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_hasMoreElements);
			}
		}

		static IntPtr id_nextToken;
		[global::Android.Runtime.Register ("nextToken", "()Ljava/lang/String;", "")]
		public string NextToken ()
		{
			if (id_nextToken == IntPtr.Zero)
				id_nextToken = JNIEnv.GetMethodID (class_ref, "nextToken", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_nextToken), JniHandleOwnership.TransferLocalRef);
		}
	}
}
