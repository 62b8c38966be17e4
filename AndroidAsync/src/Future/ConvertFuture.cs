/*
 * Binds a managed abstract class to a Java future type whose subclasses turn one result into
 * another future. Java calls to convert reach n_Convert_Ljava_lang_Object_ through a cached
 * delegate, which wraps the JNI handles as managed objects, runs the managed Convert override and
 * returns a new local reference. Transform goes the other way and invokes the Java transform
 * method through a cached method ID. The class reference and the method IDs are looked up lazily
 * and kept in static fields.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {
  [Android.Runtime.Register("com/elvavan/async/future/ConvertFuture", DoNotGenerateAcw=true)]
  [Java.Interop.JavaTypeParameters(new string[] { "T", "F" })]
	public abstract class ConvertFuture : TransformFuture {
		protected ConvertFuture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Android.Runtime.Register(".ctor", "()V", "")]
		public ConvertFuture () : base (System.IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists, so no second Java instance is
			// created.
			if (Handle != System.IntPtr.Zero)
				return;
			// Subclasses create their peer from their own registered Java type, so that overrides
			// on the Java side dispatch back to managed code.
			if (GetType () != typeof (ConvertFuture)) {
				SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"), Android.Runtime.JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = Android.Runtime.JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), Android.Runtime.JniHandleOwnership.TransferLocalRef);
			Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

    [Register("convert", "(Ljava/lang/Object;)Lcom/elvavan/async/future/Future;", "GetConvert_Ljava_lang_Object_Handler")]
    protected abstract IFuture Convert (Java.Lang.Object f);

    private static Delegate cb_convert_Ljava_lang_Object_;
    // The handler name given in Convert's Register attribute points here, so the runtime can bind
    // the Java native method to this delegate, which is created once and then reused.
    private static Delegate GetConvert_Ljava_lang_Object_Handler ()
    {
        if (cb_convert_Ljava_lang_Object_ == null)
            cb_convert_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Convert_Ljava_lang_Object_);
        return cb_convert_Ljava_lang_Object_;
    }

    private static IntPtr n_Convert_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__f)
    {
        var __this = GetObject<ConvertFuture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var f = GetObject<Java.Lang.Object> (native__f, JniHandleOwnership.DoNotTransfer);
        // Convert's result goes back to Java as a local reference that serves as the native
        // method's return value.
        IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Convert (f));
        return __ret;
    }

    [Register ("transform", "(Ljava/lang/Object;)V", "")]
    protected sealed unsafe override void Transform (Java.Lang.Object result)
    {
        if (id_transform_Ljava_lang_Object_ == IntPtr.Zero)
            id_transform_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "transform", "(Ljava/lang/Object;)V");
        IntPtr native_result = JNIEnv.ToLocalJniHandle (result);
        try {
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (native_result);
            JNIEnv.CallVoidMethod (Handle, id_transform_Ljava_lang_Object_, __args);
        } finally {
            // Deleting the argument's local reference in finally frees it even when the Java call
            // throws.
            JNIEnv.DeleteLocalRef (native_result);
        }
    }

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass is passed java_class_handle by reference, so later reads of class_ref
				// can reuse the class it found.
				return JNIEnv.FindClass ("com/elvavan/async/future/ConvertFuture", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConvertFuture); }
		}

		static IntPtr id_ctor;
   static IntPtr id_transform_Ljava_lang_Object_;
	}
}
