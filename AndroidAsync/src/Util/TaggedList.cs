/*
 * Wraps a Java list class, registered under a JNI class name, so managed code can create instances
 * and call its tag getter, tag setter and tagNull methods through JNI. Java can also call back
 * into managed overrides of those methods. Each Java method has a cached method ID for
 * managed-to-Java calls, plus a lazily built delegate and a static callback that the runtime
 * registers for Java-to-managed dispatch. Managed calls use a virtual JNI call when the runtime
 * type is exactly TaggedList. For a managed subclass they use a nonvirtual call on ThresholdClass,
 * so a subclass override calling the base method does not re-enter itself through Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidAsync.Util
{
	[global::Android.Runtime.Register ("com/elvavan/async/util/TaggedList", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public class TaggedList : global::Java.Util.ArrayList {
		// Cached JNI class reference, filled by FindClass through the ref parameter on the first
		// read of class_ref.
		internal static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elvavan/async/util/TaggedList", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TaggedList); }
		}
		
		// Used by the runtime to wrap an existing Java object; transfer tells whether this wrapper
		// takes ownership of the JNI reference.
		protected TaggedList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public TaggedList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the base constructor already bound a Java object, so no
			// second instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the subclass's own Java
			// type so Java-side calls dispatch back to managed overrides.
			if (GetType () != typeof (TaggedList)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor method ID is looked up once and reused for every later construction
			// of this exact type.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_tag;
#pragma warning disable 0169
		// Builds the delegate once and returns the same one afterwards; the Register attribute on
		// Tag() names this handler.
		static Delegate GetTagHandler ()
		{
			if (cb_tag == null)
				cb_tag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Tag);
			return cb_tag;
		}
		
		// Runs when Java calls tag(): it finds the managed wrapper for the Java object, calls the
		// possibly overridden managed Tag(), and returns a new local reference to the result for
		// Java to own.
		static IntPtr n_Tag (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Util.TaggedList __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Util.TaggedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Tag ());
		}
#pragma warning restore 0169

		static IntPtr id_tag;
		[global::Android.Runtime.Register ("tag", "()Ljava/lang/Object;", "GetTagHandler")]
		[Java.Interop.JavaTypeParameters (new string [] {"V"})]
		public virtual unsafe global::Java.Lang.Object Tag ()
		{
			if (id_tag == IntPtr.Zero)
				id_tag = JNIEnv.GetMethodID (class_ref, "tag", "()Ljava/lang/Object;");
			// The result reference is passed to GetObject with TransferLocalRef, so the returned
			// wrapper takes ownership of that local reference.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_tag), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tag", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_tag_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetTag_Ljava_lang_Object_Handler ()
		{
			if (cb_tag_Ljava_lang_Object_ == null)
				cb_tag_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Tag_Ljava_lang_Object_);
			return cb_tag_Ljava_lang_Object_;
		}
		
		// Java-to-managed path for tag(Object); both incoming references stay owned by Java, hence
		// DoNotTransfer.
		static void n_Tag_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__tag)
		{
			global::AndroidAsync.Util.TaggedList __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Util.TaggedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __tag = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__tag, JniHandleOwnership.DoNotTransfer);
			__this.Tag (__tag);
		}
#pragma warning restore 0169

		static IntPtr id_tag_Ljava_lang_Object_;
		[global::Android.Runtime.Register ("tag", "(Ljava/lang/Object;)V", "GetTag_Ljava_lang_Object_Handler")]
		[Java.Interop.JavaTypeParameters (new string [] {"V"})]
		public virtual unsafe void Tag (global::Java.Lang.Object tag)
		{
			if (id_tag_Ljava_lang_Object_ == IntPtr.Zero)
				id_tag_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "tag", "(Ljava/lang/Object;)V");
			// A local reference is created here, and it must be released after the call.
			IntPtr native_tag = JNIEnv.ToLocalJniHandle (tag);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_tag);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_tag_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tag", "(Ljava/lang/Object;)V"), __args);
			} finally {
				// The local reference is freed even if the Java call throws, and KeepAlive keeps
				// the managed tag from being collected before the call returns.
				JNIEnv.DeleteLocalRef (native_tag);
				GC.KeepAlive (tag);
			}
		}

		static Delegate cb_tagNull_Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetTagNull_Ljava_lang_Object_Handler ()
		{
			if (cb_tagNull_Ljava_lang_Object_ == null)
				cb_tagNull_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_TagNull_Ljava_lang_Object_);
			return cb_tagNull_Ljava_lang_Object_;
		}
		
		// Same pattern as the tag(Object) callback, forwarding to the managed TagNull.
		static void n_TagNull_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__tag)
		{
			global::AndroidAsync.Util.TaggedList __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Util.TaggedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __tag = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__tag, JniHandleOwnership.DoNotTransfer);
			__this.TagNull (__tag);
		}
#pragma warning restore 0169

		static IntPtr id_tagNull_Ljava_lang_Object_;
		[global::Android.Runtime.Register ("tagNull", "(Ljava/lang/Object;)V", "GetTagNull_Ljava_lang_Object_Handler")]
		[Java.Interop.JavaTypeParameters (new string [] {"V"})]
		public virtual unsafe void TagNull (global::Java.Lang.Object tag)
		{
			// Follows the same steps as Tag(Object), but with its own cached method ID for
			// tagNull.
			if (id_tagNull_Ljava_lang_Object_ == IntPtr.Zero)
				id_tagNull_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "tagNull", "(Ljava/lang/Object;)V");
			IntPtr native_tag = JNIEnv.ToLocalJniHandle (tag);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_tag);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_tagNull_Ljava_lang_Object_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tagNull", "(Ljava/lang/Object;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tag);
				GC.KeepAlive (tag);
			}
		}

	}
}
