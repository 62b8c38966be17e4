// Stand-in for Xamarin.Android's binding of java.lang.Runnable and its Invoker.
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject {
		[Register ("run", "()V", "GetRunHandler:Java.Lang.IRunnableInvoker, Mono.Android")]
		void Run ();
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	internal class IRunnableInvoker : Java.Lang.Object, IRunnable {
		static Delegate cb_run;

		public IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		static Delegate GetRunHandler () => cb_run ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);

		static void n_Run (IntPtr jnienv, IntPtr native__this) =>
			GetObject<IRunnable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Run ();

		public void Run () => JNIEnv.CallVoidMethod (Handle, JNIEnv.Mid ("java/lang/Runnable", "run", "()V"));
	}
}
