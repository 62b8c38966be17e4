/*
 * Binds a Java parser whose write takes a W3C DOM Document, so managed code can call parse, write
 * and getType, and managed subclasses can override them. Calls going into Java cache a method ID,
 * then dispatch virtually for this exact type or non-virtually through ThresholdClass for
 * subclasses, which keeps a forwarding Java override from looping back into managed code. Calls
 * coming from Java go through the registered handler delegates to the static n_ methods, which
 * wrap handles and call the virtual members. The IAsyncParser members cast the loose interface
 * value to IDocument.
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
	[global::Android.Runtime.Register ("com/elvavan/async/parser/DocumentParser", DoNotGenerateAcw = true)]
	public class DocumentParser : global::Java.Lang.Object, global::AndroidAsync.Parser.IAsyncParser
	{
		/// <summary>
		/// Cached class reference, set by FindClass when class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Java constructor ID, resolved only on the direct-instance path of the public
		/// constructor.
		/// </summary>
		static IntPtr id_ctor;
		/// <summary>
		/// Cached Java-to-managed delegates, built the first time their factory runs.
		/// </summary>
		static global::System.Delegate cb_getType;
		static IntPtr id_getType;
		static global::System.Delegate cb_parse_Lcom_elvavan_async_DataEmitter_;
		static IntPtr id_parse_Lcom_elvavan_async_DataEmitter_;
		static global::System.Delegate cb_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_;
		static IntPtr id_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_;

		/// <summary>
		/// class_ref hands java_class_handle to FindClass by ref, so the class is resolved once.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elvavan/async/parser/DocumentParser", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used with ThresholdType to decide whether calls into Java may be virtual.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DocumentParser); }
		}

		/// <summary>
		/// Activation path for an existing Java object, owned according to transfer.
		/// </summary>
		protected DocumentParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public DocumentParser () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, the peer exists and no new Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Subclasses get a Java instance of their own runtime type; using this class's
			// constructor ID would produce the wrong Java class.
			if (((object) this).GetType () != typeof (DocumentParser)) {
				SetHandle (JNIEnv.StartCreateInstance (((object) this).GetType (), "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
				return;
			}

			// Direct instance: the constructor ID is cached, then the instance is created and its
			// local reference transferred to this wrapper.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
		}

		/// <summary>
		/// Factory named in the getter's Register attribute and returning one shared delegate for
		/// Java getType.
		/// </summary>
		static global::System.Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetType));
			return cb_getType;
		}

		/// <summary>
		/// Gets the wrapper for the Java receiver, reads the managed Type, and returns a local
		/// reference Java can use.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			DocumentParser __this = global::Java.Lang.Object.GetObject<DocumentParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}

		public virtual global::Java.Lang.Reflect.IType Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/reflect/Type;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/reflect/Type;");

				// The exact type dispatches virtually with the cached ID. A subclass calls the
				// Java base method non-virtually, looking up its ID on each call, so a Java
				// override that forwards back here cannot recurse.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Reflect.IType> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/reflect/Type;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lazily built delegate that lets Java parse reach n_Parse.
		/// </summary>
		static global::System.Delegate GetParse_Lcom_elvavan_async_DataEmitter_Handler ()
		{
			if (cb_parse_Lcom_elvavan_async_DataEmitter_ == null)
				cb_parse_Lcom_elvavan_async_DataEmitter_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Parse_Lcom_elvavan_async_DataEmitter_));
			return cb_parse_Lcom_elvavan_async_DataEmitter_;
		}

		/// <summary>
		/// Wraps the receiver and emitter handles, calls the virtual Parse, and returns its future
		/// as a local reference.
		/// </summary>
		static IntPtr n_Parse_Lcom_elvavan_async_DataEmitter_ (IntPtr jnienv, IntPtr native__this, IntPtr native__emitter)
		{
			DocumentParser __this = global::Java.Lang.Object.GetObject<DocumentParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataEmitter emitter = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataEmitter> (native__emitter, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Parse (emitter));
		}

		[global::Android.Runtime.Register ("parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;", "GetParse_Lcom_elvavan_async_DataEmitter_Handler")]
		public virtual unsafe global::AndroidAsync.Future.IFuture Parse (global::AndroidAsync.IDataEmitter emitter)
		{
			if (id_parse_Lcom_elvavan_async_DataEmitter_ == IntPtr.Zero)
				id_parse_Lcom_elvavan_async_DataEmitter_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;");
			// Single-argument buffer on the stack, used only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (emitter);
			try {
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallObjectMethod (Handle, id_parse_Lcom_elvavan_async_DataEmitter_, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IFuture> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the emitter wrapper alive until the JNI call has returned, so its
				// reference stays valid.
				global::System.GC.KeepAlive (emitter);
			}
		}

		static global::System.Delegate GetWrite_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
		{
			if (cb_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_ == null)
				cb_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_Write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_));
			return cb_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_;
		}

		/// <summary>
		/// Wraps the sink, document and callback handles without taking ownership, then forwards
		/// them to the virtual Write.
		/// </summary>
		static void n_Write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__sink, IntPtr native__value, IntPtr native__completed)
		{
			DocumentParser __this = global::Java.Lang.Object.GetObject<DocumentParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.IDataSink sink = global::Java.Lang.Object.GetObject<global::AndroidAsync.IDataSink> (native__sink, JniHandleOwnership.DoNotTransfer);
			global::Org.W3c.Dom.IDocument value = global::Java.Lang.Object.GetObject<global::Org.W3c.Dom.IDocument> (native__value, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.Callback.ICompletedCallback completed = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__completed, JniHandleOwnership.DoNotTransfer);
			__this.Write (sink, value, completed);
		}

		[global::Android.Runtime.Register ("write", "(Lcom/elvavan/async/DataSink;Lorg/w3c/dom/Document;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetWrite_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
		public virtual unsafe void Write (global::AndroidAsync.IDataSink sink, global::Org.W3c.Dom.IDocument value, global::AndroidAsync.Callback.ICompletedCallback completed)
		{
			if (id_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
				id_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "write", "(Lcom/elvavan/async/DataSink;Lorg/w3c/dom/Document;Lcom/elvavan/async/callback/CompletedCallback;)V");
			// The arguments must be in signature order: sink, Document, then callback.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (sink);
			__args [1] = new JValue (value);
			__args [2] = new JValue (completed);
			try {
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_write_Lcom_elvavan_async_DataSink_Lorg_w3c_dom_Document_Lcom_elvavan_async_callback_CompletedCallback_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "(Lcom/elvavan/async/DataSink;Lorg/w3c/dom/Document;Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
			} finally {
				// Each wrapper stays alive until the JNI call completes, so the handles in __args
				// remain valid.
				global::System.GC.KeepAlive (sink);
				global::System.GC.KeepAlive (value);
				global::System.GC.KeepAlive (completed);
			}
		}

		/// <summary>
		/// The result of the typed Parse is cast to IFuture through JavaCast before the interface
		/// caller receives it.
		/// </summary>
		global::AndroidAsync.Future.IFuture global::AndroidAsync.Parser.IAsyncParser.Parse (global::AndroidAsync.IDataEmitter emitter)
		{
			return global::Java.Interop.JavaObjectExtensions.JavaCast<global::AndroidAsync.Future.IFuture> (this.Parse (emitter));
		}

		/// <summary>
		/// The untyped value from the interface is narrowed to IDocument with JavaCast, then handed
		/// to the typed Write.
		/// </summary>
		void global::AndroidAsync.Parser.IAsyncParser.Write (global::AndroidAsync.IDataSink x0, global::Java.Lang.Object x1, global::AndroidAsync.Callback.ICompletedCallback x2)
		{
			this.Write (x0, global::Java.Interop.JavaObjectExtensions.JavaCast<global::Org.W3c.Dom.IDocument> (x1), x2);
		}
	}
}
