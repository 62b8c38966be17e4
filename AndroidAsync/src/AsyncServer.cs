/*
 * Gives managed code a peer type for a Java server object. Its only constructor is internal and
 * takes a raw handle, so instances come from wrapping existing Java references. The Java class
 * handle is looked up on first use and cached in java_class_handle.
 */
using System;
using Android.Runtime;

namespace AndroidAsync {

	[global::Android.Runtime.Register ("com/elvavan/async/AsyncServer", DoNotGenerateAcw=true)]
	public sealed class AsyncServer : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/AsyncServer", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AsyncServer); }
		}

		internal AsyncServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
