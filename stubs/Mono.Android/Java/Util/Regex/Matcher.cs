// Stand-in for Xamarin.Android's binding of java.util.regex.Matcher (a type the bindings name; no members are called).
using System;
using Android.Runtime;

namespace Java.Util.Regex {

	[Register ("java/util/regex/Matcher", DoNotGenerateAcw = true)]
	public sealed class Matcher : Java.Lang.Object {
		internal Matcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
