// Stand-in for Xamarin.Android's binding of java.io.Closeable (the interface only; bound interfaces extend it).
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/Closeable", "", "")]
	public interface ICloseable : IJavaObject {
		[Register ("close", "()V", "")]
		void Close ();
	}
}
