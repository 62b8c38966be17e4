/*
 * Exposes a Java parser class to managed code over JNI, and lets Java call managed overrides of
 * its getType, parse and write methods. Each managed member caches a JNI method ID and packs its
 * arguments into JValues. It then calls the Java method virtually when the object is exactly this
 * type, or non-virtually against the Java class when a managed subclass is running. The static n_
 * methods, reached through their Get...Handler factories, carry calls the other way by wrapping
 * the incoming JNI handles and invoking the virtual member. The explicit IAsyncParser members
 * convert between the interface's loose value type and ByteBufferList.
 */
using System;
using Android.Runtime;
using AndroidAsync.Callback;
using AndroidAsync.Future;
using Java.Interop;
using Java.Lang;
using Java.Lang.Reflect;

namespace AndroidAsync.Parser
{
	[global::Android.Runtime.Register ("com/elvavan/async/parser/ByteBufferListParser", DoNotGenerateAcw = true)]
	public class ByteBufferListParser : global::Java.Lang.Object, global::AndroidAsync.Parser.IAsyncParser
	{
		/// <summary>
		/// Filled in by FindClass through class_ref on first use and reused afterwards, so the Java
		/// class is looked up once.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Method ID of the no-argument Java constructor, resolved lazily the first time a direct
		/// instance is built.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Delegates for Java-to-managed calls are built once and cached, so each handler factory
		/// returns the same delegate every time.
		/// </summary>
		static global::System.Delegate cb_getType;
		static IntPtr id_getType;
		static global::System.Delegate cb_parse_Lcom_elvavan_async_DataEmitter_;
		static IntPtr id_parse_Lcom_elvavan_async_DataEmitter_;
		static global::System.Delegate cb_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_;
		static IntPtr id_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_;

		/// <summary>
		/// FindClass writes into java_class_handle by ref, so later reads of class_ref return the
		/// cached class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elvavan/async/parser/ByteBufferListParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this marks the boundary the members below use to choose
		/// between virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ByteBufferListParser); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the given JNI reference.
		/// </summary>
		protected ByteBufferListParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ByteBufferListParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java peer exists, so creating another one would
			// leave two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java peer of its own runtime type, so the instance is
			// created from that type and not from this class's constructor ID.
			if (((object) this).GetType () != typeof (ByteBufferListParser)) {
				SetHandle (JNIEnv.StartCreateInstance (((object) this).GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// For a direct instance, the constructor ID is looked up once and the new local
			// reference is handed to this wrapper.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Named in the Register attribute on the Type getter, so the runtime can bind Java getType
		/// to n_GetType when a subclass overrides Type.
		/// </summary>
		static global::System.Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetType));
			return cb_getType;
		}

		/// <summary>
		/// Wraps the Java receiver without taking ownership, reads the possibly overridden Type,
		/// and returns it to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			ByteBufferListParser __this = global::Java.Lang.Object.GetObject<ByteBufferListParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}

		public virtual global::Java.Lang.Reflect.IType Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/reflect/Type;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/reflect/Type;");

				// For a subclass, a virtual call would reach the Java override that forwards back
				// into this property and recurse, so the base Java method is called non-virtually.
				// Only the virtual path uses the cached ID.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/reflect/Type;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy, cached delegate pattern as GetGetTypeHandler, here for Java parse.
		/// </summary>
		static global::System.Delegate GetParse_Lcom_elvavan_async_DataEmitter_Handler ()
		{
			if (cb_parse_Lcom_elvavan_async_DataEmitter_ == null)
				cb_parse_Lcom_elvavan_async_DataEmitter_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Parse_Lcom_elvavan_async_DataEmitter_));
			return cb_parse_Lcom_elvavan_async_DataEmitter_;
		}

		/// <summary>
		/// Rewraps both handles without taking ownership, runs the managed Parse, and returns the
		/// future as a new local reference.
		/// </summary>
		static IntPtr n_Parse_Lcom_elvavan_async_DataEmitter_ (IntPtr jnienv, IntPtr native__this, IntPtr native__emitter)
		{
			ByteBufferListParser __this = global::Java.Lang.Object.GetObject<ByteBufferListParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataEmitter emitter = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (native__emitter, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Parse (emitter));
		}

		[global::Android.Runtime.Register ("parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;", "GetParse_Lcom_elvavan_async_DataEmitter_Handler")]
		public virtual unsafe global::AndroidAsync.Future.IFuture Parse (global::AndroidAsync.IDataEmitter emitter)
		{
			if (id_parse_Lcom_elvavan_async_DataEmitter_ == IntPtr.Zero)
				id_parse_Lcom_elvavan_async_DataEmitter_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;");
			// One stack slot for the single emitter argument, which lasts only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (emitter);
			try {
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallObjectMethod (Handle, id_parse_Lcom_elvavan_async_DataEmitter_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the emitter wrapper alive until the JNI call returns, so its Java
				// reference in __args is not released while it is still in use.
				global::System.GC.KeepAlive (emitter);
			}
		}

		static global::System.Delegate GetWrite_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_Write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_));
			return cb_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		/// <summary>
		/// Each of the three handles is wrapped without taking ownership and passed on in the order
		/// of the Java signature.
		/// </summary>
		static void n_Write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__sink, IntPtr native__value, IntPtr native__completed)
		{
			ByteBufferListParser __this = global::Java.Lang.Object.GetObject<ByteBufferListParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataSink sink = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (native__sink, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.ByteBufferList value = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native__value, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback completed = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__completed, JniHandleOwnership.DoNotTransfer);
			__this.Write (sink, value, completed);
		}

		[global::Android.Runtime.Register ("write", "(Lcom/elvavan/async/DataSink;Lcom/elvavan/async/ByteBufferList;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetWrite_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
		public virtual unsafe void Write (global::AndroidAsync.IDataSink sink, global::AndroidAsync.ByteBufferList value, global::AndroidAsync.Callback.ICompletedCallback completed)
		{
			if (id_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/DataSink;Lcom/elvavan/async/ByteBufferList;Lcom/elvavan/async/callback/CompletedCallback;)V");
			// Slot order must match the parameter order in the signature string: sink, value,
			// completed.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (sink);
			__args [1] = new JValue (value);
			__args [2] = new JValue (completed);
			try {
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_write_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_ByteBufferList_Lcom_elvavan_async_callback_CompletedCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "(Lcom/elvavan/async/DataSink;Lcom/elvavan/async/ByteBufferList;Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
			} finally {
				// All three wrappers are kept alive until the call finishes, so their handles in
				// __args stay valid.
				global::System.GC.KeepAlive (sink);
				global::System.GC.KeepAlive (value);
				global::System.GC.KeepAlive (completed);
			}
		}

		/// <summary>
		/// JavaCast re-checks the returned object on the Java side as IFuture before giving it to
		/// interface callers.
		/// </summary>
		global::AndroidAsync.Future.IFuture global::AndroidAsync.Parser.IAsyncParser.Parse (global::AndroidAsync.IDataEmitter emitter)
		{
			return global::Java.Interop.JavaObjectExtensions.JavaCast<global::AndroidAsync.Future.IFuture> (this.Parse (emitter));
		}

		/// <summary>
		/// The interface passes the value as a plain Java object, and JavaCast narrows it to
		/// ByteBufferList before the typed Write is called.
		/// </summary>
		void global::AndroidAsync.Parser.IAsyncParser.Write (global::AndroidAsync.IDataSink x0, global::Java.Lang.Object x1, global::AndroidAsync.Callback.ICompletedCallback x2)
		{
			this.Write (x0, global::Java.Interop.JavaObjectExtensions.JavaCast<global::AndroidAsync.ByteBufferList> (x1), x2);
		}
	}
}
