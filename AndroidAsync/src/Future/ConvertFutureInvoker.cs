/*
 * Lets managed code call methods of a Java ConvertFuture object through its JNI handle. Each call
 * looks up its Java method ID once and caches it in a static field, packs the single argument into
 * a one-slot JValue array, and invokes the method on Handle. It then wraps the returned Java
 * reference as a managed interface.
 */
using System;
using Android.Runtime;
using AndroidAsync.Future;
using Java.Lang;
namespace AndroidAsync.Future
{
	[global::Android.Runtime.Register("com/elvavan/async/future/ConvertFuture", DoNotGenerateAcw=true)]
	internal class ConvertFutureInvoker : global::AndroidAsync.Future.ConvertFuture, global::AndroidAsync.Future.IDependentCancellable, global::AndroidAsync.Future.ICancellable {

		/// <summary>
		/// Zero means not yet looked up. After the first call the cached ID is reused for every
		/// later call.
		/// </summary>
		static IntPtr id_convert_Ljava_lang_Object_;
		static IntPtr id_setParent_Lcom_elvavan_async_future_Cancellable_;

		public ConvertFutureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ConvertFutureInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='ConvertFuture']/method[@name='convert' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("convert", "(Ljava/lang/Object;)Lcom/elvavan/async/future/Future;", "GetConvert_Ljava_lang_Object_Handler")]
		protected override unsafe IFuture Convert (global::Java.Lang.Object f)
		{
			if (id_convert_Ljava_lang_Object_ == IntPtr.Zero)
				id_convert_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "convert", "(Ljava/lang/Object;)Lcom/elvavan/async/future/Future;");
			// This creates a local reference for f. It must be released in the finally block, even
			// if the Java call throws.
			IntPtr native_f = JNIEnv.ToLocalJniHandle (f);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_f);
				var __ret = JNIEnv.CallObjectMethod  (Handle, id_convert_Ljava_lang_Object_, __args);
				// TransferLocalRef hands ownership of the returned local reference to the managed
				// wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_f);
				// Keeps f reachable until the native call is done, so it cannot be collected while
				// its handle is still in use.
				GC.KeepAlive (f);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='ConvertFuture']/method[@name='setParent' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.future.Cancellable']]"
		unsafe IDependentCancellable global::AndroidAsync.Future.IDependentCancellable.SetParent (global::AndroidAsync.Future.ICancellable p0)
		{
			if (id_setParent_Lcom_elvavan_async_future_Cancellable_ == IntPtr.Zero)
				id_setParent_Lcom_elvavan_async_future_Cancellable_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __ret = JNIEnv.CallObjectMethod  (Handle, id_setParent_Lcom_elvavan_async_future_Cancellable_, __args);
			// As in Convert, the returned local reference becomes owned by the wrapper.
			return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentCancellable> (__ret, JniHandleOwnership.TransferLocalRef);
		}

	}
}
