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
	}
}
