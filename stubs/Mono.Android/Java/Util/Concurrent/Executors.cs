// Stand-in for Xamarin.Android's binding of java.util.concurrent.Executors: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Util.Concurrent {

	/// <summary>
	/// Binds only NewSingleThreadScheduledExecutor(); Xamarin.Android's class also binds the other
	/// factory methods, such as NewFixedThreadPool.
	/// </summary>
	[global::Android.Runtime.Register ("java/util/concurrent/Executors", DoNotGenerateAcw=true)]
	public class Executors : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/util/concurrent/Executors", ref java_class_handle); }
		}

		protected Executors (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_newSingleThreadScheduledExecutor;
		[global::Android.Runtime.Register ("newSingleThreadScheduledExecutor", "()Ljava/util/concurrent/ScheduledExecutorService;", "")]
		public static global::Java.Util.Concurrent.IScheduledExecutorService NewSingleThreadScheduledExecutor ()
		{
			if (id_newSingleThreadScheduledExecutor == IntPtr.Zero)
				id_newSingleThreadScheduledExecutor = JNIEnv.GetStaticMethodID (class_ref, "newSingleThreadScheduledExecutor", "()Ljava/util/concurrent/ScheduledExecutorService;");
			return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IScheduledExecutorService> (JNIEnv.CallStaticObjectMethod (class_ref, id_newSingleThreadScheduledExecutor), JniHandleOwnership.TransferLocalRef);
		}
	}
}
