/*
 * Binds the concrete Java SimpleCancellable class so that managed code can wrap existing instances
 * and subclass it. For a plain wrapper, each member calls the Java method directly. For a managed
 * subclass, it calls the Java base implementation non-virtually, so that an override which calls
 * base does not loop back into itself. The static n_ handlers let Java dispatch cancel, isDone,
 * isCancelled and setParent into managed overrides. Class references and method IDs are static and
 * shared by every instance.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is produced for this type itself, since the
	/// Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/future/SimpleCancellable", DoNotGenerateAcw=true)]
	public class SimpleCancellable : global::Java.Lang.Object, global::AndroidAsync.Future.IDependentCancellable {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			// FindClass with a ref field looks the class up on first access and stores its global
			// reference in java_class_handle for later calls.
			get { return JNIEnv.FindClass ("com/elvavan/async/future/SimpleCancellable", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleCancellable); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether the wrapper takes
		/// over the incoming reference.
		/// </summary>
		protected SimpleCancellable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_cancel;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate Java invokes for cancel on a managed subclass.
		/// </summary>
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Cancel);
			return cb_cancel;
		}

		static bool n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer of the Java object, so that a subclass's override of Cancel
			// is the one that runs.
			global::AndroidAsync.Future.SimpleCancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.SimpleCancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Cancel ();
		}
#pragma warning restore 0169

		static IntPtr id_cancel;
		[Register ("cancel", "()Z", "GetCancelHandler")]
		public virtual unsafe bool Cancel ()
		{
			// The cached ID serves only the virtual path; the non-virtual path looks its ID up on
			// ThresholdClass on every call.
			if (id_cancel == IntPtr.Zero)
				id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()Z");
			// For a direct SimpleCancellable wrapper, GetType() equals ThresholdType and cancel is
			// dispatched virtually. For a managed subclass the types differ, and a virtual call
			// would reach the managed override again. In that case the Java base method is called
			// non-virtually through ThresholdClass.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_cancel);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "cancel", "()Z"));
		}

		static Delegate cb_isDone;
#pragma warning disable 0169
		static Delegate GetIsDoneHandler ()
		{
			if (cb_isDone == null)
				cb_isDone = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDone);
			return cb_isDone;
		}

		static bool n_IsDone (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.SimpleCancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.SimpleCancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDone;
		}
#pragma warning restore 0169

		static IntPtr id_isDone;
		/// <summary>
		/// Virtual so that managed subclasses can override it; Java calls to isDone then reach the
		/// override through GetIsDoneHandler.
		/// </summary>
		public virtual unsafe bool IsDone {
			[Register ("isDone", "()Z", "GetIsDoneHandler")]
			get {
				if (id_isDone == IntPtr.Zero)
					id_isDone = JNIEnv.GetMethodID (class_ref, "isDone", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isDone);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDone", "()Z"));
			}
		}

		static Delegate cb_isCancelled;
#pragma warning disable 0169
		static Delegate GetIsCancelledHandler ()
		{
			if (cb_isCancelled == null)
				cb_isCancelled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCancelled);
			return cb_isCancelled;
		}

		static bool n_IsCancelled (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Future.SimpleCancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.SimpleCancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCancelled;
		}
#pragma warning restore 0169

		static IntPtr id_isCancelled;
		public virtual unsafe bool IsCancelled {
			[Register ("isCancelled", "()Z", "GetIsCancelledHandler")]
			get {
				if (id_isCancelled == IntPtr.Zero)
					id_isCancelled = JNIEnv.GetMethodID (class_ref, "isCancelled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isCancelled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCancelled", "()Z"));
			}
		}

		static Delegate cb_setParent_Lcom_elvavan_async_future_Cancellable_;
#pragma warning disable 0169
		static Delegate GetSetParent_Lcom_elvavan_async_future_Cancellable_Handler ()
		{
			if (cb_setParent_Lcom_elvavan_async_future_Cancellable_ == null)
				cb_setParent_Lcom_elvavan_async_future_Cancellable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetParent_Lcom_elvavan_async_future_Cancellable_);
			return cb_setParent_Lcom_elvavan_async_future_Cancellable_;
		}

		static IntPtr n_SetParent_Lcom_elvavan_async_future_Cancellable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			// DoNotTransfer leaves ownership of both handles with the Java caller.
			global::AndroidAsync.Future.SimpleCancellable __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.SimpleCancellable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Future.ICancellable parent = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (native_parent, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetParent (parent));
		}
#pragma warning restore 0169

		static IntPtr id_setParent_Lcom_elvavan_async_future_Cancellable_;
		[Register ("setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;", "GetSetParent_Lcom_elvavan_async_future_Cancellable_Handler")]
		public virtual unsafe global::AndroidAsync.Future.IDependentCancellable SetParent (global::AndroidAsync.Future.ICancellable parent)
		{
			if (id_setParent_Lcom_elvavan_async_future_Cancellable_ == IntPtr.Zero)
				id_setParent_Lcom_elvavan_async_future_Cancellable_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;");
			// The argument array is built before the branch, so both dispatch paths pass the same
			// parent.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (parent);
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentCancellable> (JNIEnv.CallObjectMethod (Handle, id_setParent_Lcom_elvavan_async_future_Cancellable_, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentCancellable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;"), __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
