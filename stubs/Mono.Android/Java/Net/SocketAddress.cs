// Stand-in for Xamarin.Android's binding of java.net.SocketAddress: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Net {

	/// <summary>
	/// Unlike Xamarin.Android, binds no public no-argument constructor, only the handle one.
	/// </summary>
	[global::Android.Runtime.Register ("java/net/SocketAddress", DoNotGenerateAcw=true)]
	public abstract class SocketAddress : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/SocketAddress", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SocketAddress); }
		}

		protected SocketAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
