// Stand-in for Xamarin.Android's Java.Lang.Throwable, Exception and RuntimeException: managed exceptions that are peers of Java throwables.
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IDisposable {
		static IntPtr java_class_handle;
		IntPtr handle;

		/// <summary>
		/// Passes no message or cause to System.Exception; Xamarin.Android's constructor fills the
		/// base message and InnerException from the Java throwable.
		/// </summary>
		public Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			SetHandle (javaReference, transfer);
		}

		~Throwable ()
		{
			Dispose (false);
			Peers.Release (this, ref handle);
		}

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Throwable", ref java_class_handle);

		protected virtual Type ThresholdType => typeof (Throwable);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => handle = Peers.Set (this, value, transfer);

		// Java's getMessage ().
		public override string Message => (handle == IntPtr.Zero ? null :
			JNIEnv.GetString (JNIEnv.CallObjectMethod (handle, JNIEnv.Mid ("java/lang/Throwable", "getMessage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef)) ?? base.Message;

		public void Dispose ()
		{
			Dispose (true);
			Peers.Release (this, ref handle);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception {
		protected RuntimeException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
