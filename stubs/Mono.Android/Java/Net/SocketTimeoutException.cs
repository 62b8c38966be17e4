// Stand-in for Xamarin.Android's binding of java.net.SocketTimeoutException, the managed exception
// that the runtime throws when a JNI call leaves that Java exception pending.
using System;
using Android.Runtime;

namespace Java.Net {

	[global::Android.Runtime.Register ("java/net/SocketTimeoutException", DoNotGenerateAcw=true)]
	public class SocketTimeoutException : global::Java.IO.InterruptedIOException {
		protected SocketTimeoutException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
