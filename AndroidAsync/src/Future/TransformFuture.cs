/*
 * Binds an abstract Java future that produces its value by transforming a result, with type
 * parameters T and F seen as Java.Lang.Object. TransformFuture extends SimpleCancellable and adds
 * Get and TryGet, which use the same virtual or non-virtual dispatch. It declares Transform as the
 * abstract step a managed subclass must supply, and Java reaches that override through
 * n_Transform_Ljava_lang_Object_. TransformFutureInvoker is the concrete wrapper for Java
 * instances with no managed subclass, and it forwards Transform to Java.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	[global::Android.Runtime.Register ("com/elvavan/async/future/TransformFuture", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T", "F"})]
	public abstract class TransformFuture : global::AndroidAsync.Future.SimpleCancellable, global::AndroidAsync.Future.IDependentFuture {
		// new hides SimpleCancellable's static class reference, so lookups written in this class
		// resolve against the TransformFuture Java class while inherited members keep using their
		// own.
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/future/TransformFuture", ref java_class_handle); }
		}

		// These overrides also change the dispatch test in inherited members. For a managed
		// subclass, GetType() differs from typeof(TransformFuture), so Cancel, IsDone and
		// IsCancelled call non-virtually through this class.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TransformFuture); }
		}

		protected TransformFuture (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
			return cb_get;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.TransformFuture __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.TransformFuture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		static IntPtr id_get;
		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler")]
		public virtual unsafe global::Java.Lang.Object Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Object;");
			// For a subclass MyTransform, GetType() is MyTransform, so get is called non-virtually
			// on the TransformFuture class. For TransformFutureInvoker both sides match, so the
			// call is virtual.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_get), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_tryGet;
#pragma warning disable 0169
		static Delegate GetTryGetHandler ()
		{
			if (cb_tryGet == null)
				cb_tryGet = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_TryGet);
			return cb_tryGet;
		}

		static IntPtr n_TryGet (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.TransformFuture __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.TransformFuture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TryGet ());
		}
#pragma warning restore 0169

		static IntPtr id_tryGet;
		[Register ("tryGet", "()Ljava/lang/Object;", "GetTryGetHandler")]
		public virtual unsafe global::Java.Lang.Object TryGet ()
		{
			if (id_tryGet == IntPtr.Zero)
				id_tryGet = JNIEnv.GetMethodID (class_ref, "tryGet", "()Ljava/lang/Object;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_tryGet), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryGet", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_transform_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetTransform_Ljava_lang_Object_Handler ()
		{
			if (cb_transform_Ljava_lang_Object_ == null)
				cb_transform_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Transform_Ljava_lang_Object_);
			return cb_transform_Ljava_lang_Object_;
		}

		static void n_Transform_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::AndroidAsync.Future.TransformFuture __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.TransformFuture> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The result is wrapped without taking ownership, since the reference still belongs to
			// the Java caller.
			global::Java.Lang.Object result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.Transform (result);
		}
#pragma warning restore 0169

		// Protected and abstract, so only subclasses implement it. Java calls it with a result and
		// receives nothing back.
		[Register ("transform", "(Ljava/lang/Object;)V", "GetTransform_Ljava_lang_Object_Handler")]
		protected abstract void Transform (global::Java.Lang.Object result);
	}

	[global::Android.Runtime.Register ("com/elvavan/async/future/TransformFuture", DoNotGenerateAcw=true)]
	internal class TransformFutureInvoker : global::AndroidAsync.Future.TransformFuture {

		public TransformFutureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning its own type keeps GetType() equal to ThresholdType, so inherited members make
		/// plain virtual JNI calls on the Java object.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TransformFutureInvoker); }
		}

		static IntPtr id_transform_Ljava_lang_Object_;
		[Register ("transform", "(Ljava/lang/Object;)V", "GetTransform_Ljava_lang_Object_Handler")]
		protected override unsafe void Transform (global::Java.Lang.Object result)
		{
			if (id_transform_Ljava_lang_Object_ == IntPtr.Zero)
				id_transform_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "transform", "(Ljava/lang/Object;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (result);
			JNIEnv.CallVoidMethod (Handle, id_transform_Ljava_lang_Object_, __args);
		}
	}
}
