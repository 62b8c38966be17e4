// Stand-in for Xamarin.Android's binding of java.net.InetAddress: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Net {

	[global::Android.Runtime.Register ("java/net/InetAddress", DoNotGenerateAcw=true)]
	public class InetAddress : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/InetAddress", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InetAddress); }
		}

		protected InetAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getByName_Ljava_lang_String_;
		[global::Android.Runtime.Register ("getByName", "(Ljava/lang/String;)Ljava/net/InetAddress;", "")]
		public static unsafe global::Java.Net.InetAddress GetByName (string host)
		{
			if (id_getByName_Ljava_lang_String_ == IntPtr.Zero)
				id_getByName_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getByName", "(Ljava/lang/String;)Ljava/net/InetAddress;");
			IntPtr native_host = JNIEnv.NewString (host);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_host);
				return global::Java.Lang.Object.GetObject<global::Java.Net.InetAddress> (JNIEnv.CallStaticObjectMethod (class_ref, id_getByName_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_host);
			}
		}
	}
}
