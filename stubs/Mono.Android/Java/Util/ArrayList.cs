// Stand-in for Xamarin.Android's binding of java.util.ArrayList: the JDK class through JNI, only the members callers use.
using System;
using Android.Runtime;

namespace Java.Util {

	[Register ("java/util/ArrayList", DoNotGenerateAcw = true)]
	public class ArrayList : Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("java/util/ArrayList", ref java_class_handle);

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => typeof (ArrayList);

		protected ArrayList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public ArrayList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		[Register ("add", "(Ljava/lang/Object;)Z", "")]
		public virtual bool Add (Java.Lang.Object @object) =>
			JNIEnv.CallBooleanMethod (Handle, JNIEnv.Mid ("java/util/ArrayList", "add", "(Ljava/lang/Object;)Z"), new JValue (@object));

		[Register ("get", "(I)Ljava/lang/Object;", "")]
		public virtual Java.Lang.Object Get (int index) =>
			GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, JNIEnv.Mid ("java/util/ArrayList", "get", "(I)Ljava/lang/Object;"), new JValue (index)), JniHandleOwnership.TransferLocalRef);

		[Register ("size", "()I", "")]
		public virtual int Size () => JNIEnv.CallIntMethod (Handle, JNIEnv.Mid ("java/util/ArrayList", "size", "()I"));
	}
}
