/*
 * Lets managed code call a Java JSON-object parser's getType, parse and write methods through JNI,
 * and lets Java call managed overrides of them back. Each outgoing call caches its JNI method ID
 * in a static field and packs its arguments into a stack-allocated JValue array. It then calls
 * virtually when the instance is exactly this type, and non-virtually on this Java class when it
 * is a managed subclass. The Get…Handler methods lazily build the delegates that Java-to-managed
 * calls enter through, and each n_ method wraps the raw handles and calls the virtual member. The
 * explicit IAsyncParser members adapt the interface's looser signatures to these methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidAsync.Parser {

	/// <summary>
	/// Maps the class to its Java name; DoNotGenerateAcw tells the build not to emit a Java wrapper
	/// for this type, because the Java class it names is already there.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/parser/JSONObjectParser", DoNotGenerateAcw=true)]
	public class JSONObjectParser : global::Java.Lang.Object, global::AndroidAsync.Parser.IAsyncParser {
		/// <summary>
		/// Holds the Java class reference that class_ref fills in on first use through FindClass's
		/// ref parameter, so the lookup by name happens only once.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected JSONObjectParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JSONObjectParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side created this object first, so a
			// second Java instance must not be built.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own Java wrapper class, found from
			// GetType(), so that Java calls on it reach the managed overrides rather than this
			// base class.
			if (GetType () != typeof (JSONObjectParser)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// TransferLocalRef hands the new local reference to the wrapper, which owns it from
			// here.
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
		
		static IntPtr id_getType;
		public virtual unsafe global::Java.Lang.Reflect.IType Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/reflect/Type;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/reflect/Type;");
				// If a subclass overrides Type and calls base.Type, a virtual call would go back
				// through Java into that override and recurse without end. The non-virtual call on
				// ThresholdClass runs this class's own getType instead.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/reflect/Type;")), JniHandleOwnership.TransferLocalRef);
			}
		}
		
		static IntPtr id_parse_Lcom_elvavan_async_DataEmitter_;
		[global::Android.Runtime.Register ("parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;", "GetParse_Lcom_elvavan_async_DataEmitter_Handler")]
		public virtual unsafe global::AndroidAsync.Future.IFuture Parse (global::AndroidAsync.IDataEmitter emitter)
		{
			if (id_parse_Lcom_elvavan_async_DataEmitter_ == IntPtr.Zero)
				id_parse_Lcom_elvavan_async_DataEmitter_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;");
			// One JValue per Java parameter, on the stack, so the array lasts only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (emitter);
			global::AndroidAsync.Future.IFuture __rm;
			if (GetType () == ThresholdType)
				__rm = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallObjectMethod (Handle, id_parse_Lcom_elvavan_async_DataEmitter_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__rm = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;"), __args), JniHandleOwnership.TransferLocalRef);
			// Keeps the emitter wrapper alive until the Java call returns, because its reference
			// sits only in the JValue and the wrapper could otherwise be collected mid-call.
			GC.KeepAlive (emitter);
			return __rm;
		}
		
		static IntPtr id_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_;
		[global::Android.Runtime.Register ("write", "(Lcom/elvavan/async/DataSink;Lorg/json/JSONObject;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetWrite_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
		public virtual unsafe void Write (global::AndroidAsync.IDataSink sink, global::Org.Json.JSONObject value, global::AndroidAsync.Callback.ICompletedCallback completed)
		{
			if (id_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/DataSink;Lorg/json/JSONObject;Lcom/elvavan/async/callback/CompletedCallback;)V");
			// Three slots, in the same order as the (DataSink, JSONObject, CompletedCallback)
			// signature.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (sink);
			__args [1] = new JValue (value);
			__args [2] = new JValue (completed);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "(Lcom/elvavan/async/DataSink;Lorg/json/JSONObject;Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
			// Each argument is kept alive past the call for the same reason as in Parse.
			GC.KeepAlive (sink);
			GC.KeepAlive (value);
			GC.KeepAlive (completed);
		}

		/// <summary>
		/// Built once by GetGetTypeHandler and then reused for every call from Java.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// native__this belongs to the JNI frame, so DoNotTransfer leaves it there. The managed
		/// result is returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidAsync.Parser.JSONObjectParser __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Parser.JSONObjectParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static Delegate cb_parse_Lcom_elvavan_async_DataEmitter_;
#pragma warning disable 0169
		static Delegate GetParse_Lcom_elvavan_async_DataEmitter_Handler ()
		{
			if (cb_parse_Lcom_elvavan_async_DataEmitter_ == null)
				cb_parse_Lcom_elvavan_async_DataEmitter_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Parse_Lcom_elvavan_async_DataEmitter_);
			return cb_parse_Lcom_elvavan_async_DataEmitter_;
		}

		static IntPtr n_Parse_Lcom_elvavan_async_DataEmitter_ (IntPtr jnienv, IntPtr native__this, IntPtr native__emitter)
		{
			global::AndroidAsync.Parser.JSONObjectParser __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Parser.JSONObjectParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The emitter handle is wrapped without taking ownership; the caller on the Java side
			// still holds it.
			global::AndroidAsync.IDataEmitter emitter = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (native__emitter, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Parse (emitter));
		}
#pragma warning restore 0169

		static Delegate cb_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning disable 0169
		static Delegate GetWrite_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_);
			return cb_write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		static void n_Write_Lcom_elvavan_async_DataSink_Lorg_json_JSONObject_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__sink, IntPtr native__value, IntPtr native__completed)
		{
			// Each incoming handle is wrapped with DoNotTransfer because Java owns all four
			// references for the length of the call.
			global::AndroidAsync.Parser.JSONObjectParser __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Parser.JSONObjectParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataSink sink = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (native__sink, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject value = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__value, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback completed = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__completed, JniHandleOwnership.DoNotTransfer);
			__this.Write (sink, value, completed);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each access goes through FindClass with java_class_handle, so only the first access
		/// looks the class up by name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elvavan/async/parser/JSONObjectParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base class this Java class for its non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each member: equal means the object is exactly this class and
		/// a virtual JNI call is safe.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (JSONObjectParser); }
		}

		global::AndroidAsync.Future.IFuture global::AndroidAsync.Parser.IAsyncParser.Parse (global::AndroidAsync.IDataEmitter emitter)
		{
			// Runs the public Parse and uses JavaCast to give the interface a properly typed
			// IFuture wrapper.
			return JavaObjectExtensions.JavaCast<global::AndroidAsync.Future.IFuture> (Parse (emitter));
		}

		void global::AndroidAsync.Parser.IAsyncParser.Write (global::AndroidAsync.IDataSink x0, global::Java.Lang.Object x1, global::AndroidAsync.Callback.ICompletedCallback x2)
		{
			// The interface passes value as a plain Java object; it has to be a JSONObject on the
			// Java side for JavaCast to convert it before the typed Write runs.
			Write (x0, JavaObjectExtensions.JavaCast<global::Org.Json.JSONObject> (x1), x2);
		}
	}
}
