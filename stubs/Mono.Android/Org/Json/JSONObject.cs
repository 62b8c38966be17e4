// Stand-in for Xamarin.Android's binding of org.json.JSONObject (Android's org.json, Debian's com.android.json.jar) through JNI.
using System;
using Android.Runtime;

namespace Org.Json {

	/// <summary>
	/// Binds only the JSON-string constructor and GetString(name); Xamarin.Android's JSONObject
	/// also binds Put, Opt, Has, the other typed getters and the other constructors.
	/// </summary>
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("org/json/JSONObject", ref java_class_handle);

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => typeof (JSONObject);

		protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public JSONObject (string json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_json = JNIEnv.NewString (json);
			try {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_json)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_json));
			} finally {
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public virtual string GetString (string name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, JNIEnv.Mid ("org/json/JSONObject", "getString", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_name)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}
	}
}
