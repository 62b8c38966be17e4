// Stand-in for Xamarin.Android's binding of java.util.concurrent.ScheduledExecutorService: the JDK
// interface through JNI (no members are called, so none are bound).
using System;
using Android.Runtime;

namespace Java.Util.Concurrent {

	[global::Android.Runtime.Register ("java/util/concurrent/ScheduledExecutorService", "", "Java.Util.Concurrent.IScheduledExecutorServiceInvoker")]
	public interface IScheduledExecutorService : IJavaObject {
	}

	[global::Android.Runtime.Register ("java/util/concurrent/ScheduledExecutorService", DoNotGenerateAcw=true)]
	internal class IScheduledExecutorServiceInvoker : global::Java.Lang.Object, IScheduledExecutorService {
		public IScheduledExecutorServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
