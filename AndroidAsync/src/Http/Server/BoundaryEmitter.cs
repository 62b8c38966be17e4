/*
 * Exposes a Java boundary-emitter class to managed code over JNI, as a subclass of
 * FilteredDataEmitter. Each member comes in two halves: a managed wrapper that looks up its Java
 * method ID once and calls into Java, and a static n_ callback with a handler getter that Java can
 * invoke so a managed override of Boundary, BoundaryEnd, BoundaryStart, OnBoundaryStart or
 * OnBoundaryEnd gets called. The Java class reference and every method ID are cached in static
 * fields shared by all instances. Each wrapper compares the runtime type with ThresholdType to
 * choose a virtual or a nonvirtual Java call.
 */
using System;
using System.Text;
using Android.Runtime;

namespace AndroidAsync.Http.Server {
	/// <java-name>
	/// com/elvavan/async/http/server/BoundaryEmitter
	/// </java-name>
	[global::Android.Runtime.Register ("com/elvavan/async/http/server/BoundaryEmitter", DoNotGenerateAcw=true)]
	public class BoundaryEmitter : global::AndroidAsync.FilteredDataEmitter {
		/// <java-name>
		/// com/elvavan/async/http/server/BoundaryEmitter
		/// </java-name>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Cached constructor method ID, looked up only the first time an instance of exactly
		/// BoundaryEmitter is built.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public BoundaryEmitter ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java class so that its overrides are
			// reachable from Java. StartCreateInstance is therefore given the runtime type and the
			// no-argument signature rather than class_ref.
			if (GetType () != typeof (BoundaryEmitter)) {
				SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
					JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Lazy lookup: the first construction pays for GetMethodID, and later ones reuse the
			// ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the local reference from StartCreateInstance to this wrapper,
			// which then manages its lifetime.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// FindClass stores the class handle in java_class_handle through the ref argument, so
		/// later reads reuse it instead of searching again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elvavan/async/http/server/BoundaryEmitter", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the class whose Java implementation the wrappers
		/// below call when the instance is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BoundaryEmitter); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected BoundaryEmitter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each callback delegate is built once on first request and reused for every later call.
		/// </summary>
		static Delegate cb_getBoundary;
		static Delegate cb_setBoundary_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the Boundary getter names this method, and the runtime asks it
		/// for the delegate Java calls into.
		/// </summary>
		static Delegate GetGetBoundaryHandler ()
		{
			if (cb_getBoundary == null)
				cb_getBoundary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundary);
			return cb_getBoundary;
		}

		/// <summary>
		/// Called from Java with the native this pointer. It finds the managed peer without taking
		/// the reference, reads the possibly overridden Boundary, and returns a new Java string.
		/// </summary>
		static IntPtr n_GetBoundary (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.Server.BoundaryEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Server.BoundaryEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Boundary);
		}

		static Delegate GetSetBoundary_Ljava_lang_String_Handler ()
		{
			if (cb_setBoundary_Ljava_lang_String_ == null)
				cb_setBoundary_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoundary_Ljava_lang_String_);
			return cb_setBoundary_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer leaves the incoming Java string reference owned by the Java caller; only a
		/// managed copy is kept.
		/// </summary>
		static void n_SetBoundary_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__boundary)
		{
			global::AndroidAsync.Http.Server.BoundaryEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Server.BoundaryEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string __boundary = JNIEnv.GetString (native__boundary, JniHandleOwnership.DoNotTransfer);
			__this.Boundary = __boundary;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the Java getter and setter, filled in on first use.
		/// </summary>
		static IntPtr id_getBoundary;
		static IntPtr id_setBoundary_Ljava_lang_String_;
		public virtual unsafe string Boundary {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/class[@name='BoundaryEmitter']/method[@name='getBoundary' and count(parameter)=0]"
			[Register ("getBoundary", "()Ljava/lang/String;", "GetGetBoundaryHandler")]
			get {
				if (id_getBoundary == IntPtr.Zero)
					id_getBoundary = JNIEnv.GetMethodID (class_ref, "getBoundary", "()Ljava/lang/String;");
				// For exactly BoundaryEmitter a normal virtual call is made. For a subclass, a
				// virtual call would dispatch back into the managed override and could loop, so
				// the nonvirtual call pins the BoundaryEmitter Java implementation. In that branch
				// the method ID is looked up on every call rather than cached.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoundary), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoundary", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/class[@name='BoundaryEmitter']/method[@name='setBoundary' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBoundary", "(Ljava/lang/String;)V", "GetSetBoundary_Ljava_lang_String_Handler")]
			set {
				if (id_setBoundary_Ljava_lang_String_ == IntPtr.Zero)
					id_setBoundary_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBoundary", "(Ljava/lang/String;)V");
				// NewString creates a local reference, and the finally block deletes it even if
				// the Java call throws, so references don't pile up on repeated sets.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single-element JValue array on the stack carries the one string argument;
					// this is why the property is marked unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBoundary_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBoundary", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java's getBoundaryEnd callback. BoundaryEnd has no setter, so there
		/// is no setter callback either.
		/// </summary>
		static Delegate cb_getBoundaryEnd;
#pragma warning disable 0169
		static Delegate GetGetBoundaryEndHandler ()
		{
			if (cb_getBoundaryEnd == null)
				cb_getBoundaryEnd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundaryEnd);
			return cb_getBoundaryEnd;
		}

		/// <summary>
		/// Returns a fresh Java string built from the managed BoundaryEnd value, so a managed
		/// override decides what Java sees.
		/// </summary>
		static IntPtr n_GetBoundaryEnd (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.Server.BoundaryEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Server.BoundaryEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BoundaryEnd);
		}
#pragma warning restore 0169

		static IntPtr id_getBoundaryEnd;
		public virtual string BoundaryEnd {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/class[@name='BoundaryEmitter']/method[@name='getBoundaryEnd' and count(parameter)=0]"
			[Register ("getBoundaryEnd", "()Ljava/lang/String;", "GetGetBoundaryEndHandler")]
			get {
				// Same ID caching and virtual or nonvirtual dispatch as the Boundary getter. The
				// result is converted with TransferLocalRef, which releases the returned local
				// reference.
				if (id_getBoundaryEnd == IntPtr.Zero)
					id_getBoundaryEnd = JNIEnv.GetMethodID (class_ref, "getBoundaryEnd", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoundaryEnd), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoundaryEnd", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java's getBoundaryStart callback. Like BoundaryEnd, this property is
		/// read-only.
		/// </summary>
		static Delegate cb_getBoundaryStart;
#pragma warning disable 0169
		static Delegate GetGetBoundaryStartHandler ()
		{
			if (cb_getBoundaryStart == null)
				cb_getBoundaryStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoundaryStart);
			return cb_getBoundaryStart;
		}

		static IntPtr n_GetBoundaryStart (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.Server.BoundaryEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Server.BoundaryEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BoundaryStart);
		}
#pragma warning restore 0169

		static IntPtr id_getBoundaryStart;
		public virtual string BoundaryStart {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/class[@name='BoundaryEmitter']/method[@name='getBoundaryStart' and count(parameter)=0]"
			[Register ("getBoundaryStart", "()Ljava/lang/String;", "GetGetBoundaryStartHandler")]
			get {
				// Follows the same pattern as BoundaryEnd, calling getBoundaryStart instead.
				if (id_getBoundaryStart == IntPtr.Zero)
					id_getBoundaryStart = JNIEnv.GetMethodID (class_ref, "getBoundaryStart", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBoundaryStart), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoundaryStart", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate that lets Java's onBoundaryEnd reach a managed override of OnBoundaryEnd.
		/// </summary>
		static Delegate cb_onBoundaryEnd;
#pragma warning disable 0169
		static Delegate GetOnBoundaryEndHandler ()
		{
			if (cb_onBoundaryEnd == null)
				cb_onBoundaryEnd = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBoundaryEnd);
			return cb_onBoundaryEnd;
		}

		/// <summary>
		/// Dispatches to the managed virtual, so a subclass override runs whenever the Java side
		/// raises the boundary-end notification.
		/// </summary>
		static void n_OnBoundaryEnd (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.Server.BoundaryEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Server.BoundaryEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBoundaryEnd ();
		}
#pragma warning restore 0169

		static IntPtr id_onBoundaryEnd;
		/// <summary>
		/// The base implementation only forwards to Java's onBoundaryEnd. An override that skips
		/// calling base skips that Java behaviour.
		/// </summary>
		[Register ("onBoundaryEnd", "()V", "GetOnBoundaryEndHandler")]
		protected virtual void OnBoundaryEnd ()
		{
			if (id_onBoundaryEnd == IntPtr.Zero)
				id_onBoundaryEnd = JNIEnv.GetMethodID (class_ref, "onBoundaryEnd", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onBoundaryEnd);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBoundaryEnd", "()V"));
		}

		/// <summary>
		/// Delegate that lets Java's onBoundaryStart reach a managed override of OnBoundaryStart.
		/// </summary>
		static Delegate cb_onBoundaryStart;
#pragma warning disable 0169
		static Delegate GetOnBoundaryStartHandler ()
		{
			if (cb_onBoundaryStart == null)
				cb_onBoundaryStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBoundaryStart);
			return cb_onBoundaryStart;
		}

		/// <summary>
		/// Looks up the managed peer without taking the reference and invokes the virtual
		/// OnBoundaryStart.
		/// </summary>
		static void n_OnBoundaryStart (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Http.Server.BoundaryEmitter __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Server.BoundaryEmitter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBoundaryStart ();
		}
#pragma warning restore 0169

		static IntPtr id_onBoundaryStart;
		/// <summary>
		/// Like OnBoundaryEnd, the base version forwards to Java's onBoundaryStart, and a subclass
		/// gets a nonvirtual call to avoid re-entering its own override.
		/// </summary>
		[Register ("onBoundaryStart", "()V", "GetOnBoundaryStartHandler")]
		protected virtual void OnBoundaryStart ()
		{
			if (id_onBoundaryStart == IntPtr.Zero)
				id_onBoundaryStart = JNIEnv.GetMethodID (class_ref, "onBoundaryStart", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onBoundaryStart);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBoundaryStart", "()V"));
		}

	}
}
