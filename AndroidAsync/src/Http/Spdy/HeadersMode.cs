/*
 * Managed handle type for Java objects of class spdy HeadersMode with no members of its own;
 * class_ref finds the Java class on first use and caches it in java_class_handle, and the internal
 * constructor wraps an existing reference under the given ownership.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http.Spdy {

	[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/HeadersMode", DoNotGenerateAcw=true)]
	public sealed class HeadersMode : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/http/spdy/HeadersMode", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HeadersMode); }
		}

		internal HeadersMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
