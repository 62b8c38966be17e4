// Stand-in for Xamarin.Android's bindings of java.io.IOException and InterruptedIOException (bases of the java.net exceptions).
using System;
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/IOException", DoNotGenerateAcw = true)]
	public class IOException : Java.Lang.Exception {
		protected IOException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[Register ("java/io/InterruptedIOException", DoNotGenerateAcw = true)]
	public class InterruptedIOException : IOException {
		protected InterruptedIOException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
