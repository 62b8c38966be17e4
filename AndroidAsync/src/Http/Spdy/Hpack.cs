/*
 * C# wrappers that let .NET code use the Java classes Header, HeaderReader and HpackDraft08 (with
 * its nested Reader and Writer) through JNI. Each wrapper holds a handle to a Java object, and
 * each member looks up its JNI field or method ID on first use, caches it in a static field, then
 * reads, writes or calls through JNIEnv. Header exposes static ByteString constants plus a name
 * and value pair. HeaderReader is not sealed, so Java calls to readHeader can reach a C# override
 * through a registered native callback. Constructors either adopt an existing handle or create a
 * Java instance and bind it to the new wrapper.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace AndroidAsync.Http.Spdy {
	/// <summary>
	/// Wraps a Java header whose name and value are ByteStrings; sealed, so every construction path
	/// creates a plain Header on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/Header", DoNotGenerateAcw=true)]
	public sealed class Header : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for the static RESPONSE_STATUS field; IntPtr.Zero means it has not
		/// been looked up yet.
		/// </summary>
		static IntPtr RESPONSE_STATUS_jfieldId;
		[global::Android.Runtime.Register ("RESPONSE_STATUS")]
		public static global::AndroidAsync.Http.Spdy.ByteString ResponseStatus {
			get {
				// The lookup runs only on the first read; later reads reuse the cached ID.
				if (RESPONSE_STATUS_jfieldId == IntPtr.Zero)
					RESPONSE_STATUS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESPONSE_STATUS", "Lcom/elvavan/async/http/spdy/ByteString;");
				// GetStaticObjectField returns a local reference, and TransferLocalRef hands it to
				// GetObject, which takes ownership, so no explicit DeleteLocalRef is needed.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, RESPONSE_STATUS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy-lookup pattern as ResponseStatus, for the static TARGET_AUTHORITY field.
		/// </summary>
		static IntPtr TARGET_AUTHORITY_jfieldId;
		[global::Android.Runtime.Register ("TARGET_AUTHORITY")]
		public static global::AndroidAsync.Http.Spdy.ByteString TargetAuthority {
			get {
				if (TARGET_AUTHORITY_jfieldId == IntPtr.Zero)
					TARGET_AUTHORITY_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_AUTHORITY", "Lcom/elvavan/async/http/spdy/ByteString;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, TARGET_AUTHORITY_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for the static TARGET_HOST field.
		/// </summary>
		static IntPtr TARGET_HOST_jfieldId;
		[global::Android.Runtime.Register ("TARGET_HOST")]
		public static global::AndroidAsync.Http.Spdy.ByteString TargetHost {
			get {
				if (TARGET_HOST_jfieldId == IntPtr.Zero)
					TARGET_HOST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_HOST", "Lcom/elvavan/async/http/spdy/ByteString;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, TARGET_HOST_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for the static TARGET_METHOD field.
		/// </summary>
		static IntPtr TARGET_METHOD_jfieldId;
		[global::Android.Runtime.Register ("TARGET_METHOD")]
		public static global::AndroidAsync.Http.Spdy.ByteString TargetMethod {
			get {
				if (TARGET_METHOD_jfieldId == IntPtr.Zero)
					TARGET_METHOD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_METHOD", "Lcom/elvavan/async/http/spdy/ByteString;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, TARGET_METHOD_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for the static TARGET_PATH field.
		/// </summary>
		static IntPtr TARGET_PATH_jfieldId;
		[global::Android.Runtime.Register ("TARGET_PATH")]
		public static global::AndroidAsync.Http.Spdy.ByteString TargetPath {
			get {
				if (TARGET_PATH_jfieldId == IntPtr.Zero)
					TARGET_PATH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_PATH", "Lcom/elvavan/async/http/spdy/ByteString;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, TARGET_PATH_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for the static TARGET_SCHEME field.
		/// </summary>
		static IntPtr TARGET_SCHEME_jfieldId;
		[global::Android.Runtime.Register ("TARGET_SCHEME")]
		public static global::AndroidAsync.Http.Spdy.ByteString TargetScheme {
			get {
				if (TARGET_SCHEME_jfieldId == IntPtr.Zero)
					TARGET_SCHEME_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TARGET_SCHEME", "Lcom/elvavan/async/http/spdy/ByteString;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, TARGET_SCHEME_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for the static VERSION field.
		/// </summary>
		static IntPtr VERSION_jfieldId;
		[global::Android.Runtime.Register ("VERSION")]
		public static global::AndroidAsync.Http.Spdy.ByteString Version {
			get {
				if (VERSION_jfieldId == IntPtr.Zero)
					VERSION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "VERSION", "Lcom/elvavan/async/http/spdy/ByteString;");
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetStaticObjectField (class_ref, VERSION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Instance field ID for name; field IDs belong to the class, so one cached value serves
		/// every Header instance.
		/// </summary>
		static IntPtr name_jfieldId;
		[global::Android.Runtime.Register ("name")]
		public global::AndroidAsync.Http.Spdy.ByteString Name {
			get {
				if (name_jfieldId == IntPtr.Zero)
					name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Lcom/elvavan/async/http/spdy/ByteString;");
				// Unlike the static properties, this reads from this instance's Handle, not from
				// class_ref.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetObjectField (Handle, name_jfieldId), JniHandleOwnership.TransferLocalRef);
			}

			// The getter and setter share the cache, so whichever runs first performs the lookup.
			set {
				if (name_jfieldId == IntPtr.Zero)
					name_jfieldId = JNIEnv.GetFieldID (class_ref, "name", "Lcom/elvavan/async/http/spdy/ByteString;");
				// Creates a temporary local reference for the managed ByteString so it can be
				// stored into the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, name_jfieldId, native_value);
				} finally {
					// Runs even if SetField throws; the Java field keeps its own reference, so
					// only the temporary one is released.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Instance field ID for value, filled on first use by either accessor.
		/// </summary>
		static IntPtr value_jfieldId;
		[global::Android.Runtime.Register ("value")]
		public global::AndroidAsync.Http.Spdy.ByteString Value {
			get {
				if (value_jfieldId == IntPtr.Zero)
					value_jfieldId = JNIEnv.GetFieldID (class_ref, "value", "Lcom/elvavan/async/http/spdy/ByteString;");
				// The returned local reference is owned by the new wrapper through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::AndroidAsync.Http.Spdy.ByteString> (JNIEnv.GetObjectField (Handle, value_jfieldId), JniHandleOwnership.TransferLocalRef);
			}

			set {
				if (value_jfieldId == IntPtr.Zero)
					value_jfieldId = JNIEnv.GetFieldID (class_ref, "value", "Lcom/elvavan/async/http/spdy/ByteString;");
				// Same temporary-reference handling as the Name setter.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, value_jfieldId, native_value);
				} finally {
					// Releases the temporary reference whatever the outcome of SetField.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the Java class reference, filled through the ref argument on the first
		/// FindClass call.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the class in java_class_handle the first time and returns the
				// stored value afterwards; every ID lookup above goes through here.
				return JNIEnv.FindClass ("com/elvavan/async/http/spdy/Header", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass; HeaderReader compares against its own
		/// version of this to pick virtual or nonvirtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Header); }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer says whether the wrapper takes ownership of
		/// it.
		/// </summary>
		internal Header (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID of the (ByteString, ByteString) constructor.
		/// </summary>
		static IntPtr id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Lcom_elvavan_async_http_spdy_ByteString_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='Header']/constructor[@name='Header' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.http.spdy.ByteString'] and parameter[2][@type='com.elvavan.async.http.spdy.ByteString']]"
		[Register (".ctor", "(Lcom/elvavan/async/http/spdy/ByteString;Lcom/elvavan/async/http/spdy/ByteString;)V", "")]
		public unsafe Header (global::AndroidAsync.Http.Spdy.ByteString p0, global::AndroidAsync.Http.Spdy.ByteString p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this wrapper is already bound to a Java object, so creating
			// another one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature: two ByteString arguments, void return.
			const string __id = "(Lcom/elvavan/async/http/spdy/ByteString;Lcom/elvavan/async/http/spdy/ByteString;)V";
			try {
				// The argument array lives on the stack, which is enough because the JNI calls
				// below complete before the constructor returns.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () != typeof (Header)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}


				// Constructors are looked up under the JNI name "<init>" with the signature above.
				if (id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Lcom_elvavan_async_http_spdy_ByteString_ == IntPtr.Zero)
					id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Lcom_elvavan_async_http_spdy_ByteString_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elvavan/async/http/spdy/ByteString;Lcom/elvavan/async/http/spdy/ByteString;)V");
				// StartCreateInstance allocates the Java object and binds its local reference to
				// this wrapper; FinishCreateInstance then runs the constructor with __args on that
				// handle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Lcom_elvavan_async_http_spdy_ByteString_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Lcom_elvavan_async_http_spdy_ByteString_, __args);
				// Keeps the argument wrappers reachable until the Java constructor has finished,
				// so their handles in __args stay valid.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			} finally {
			}
		}

		/// <summary>
		/// Cached method ID of the (ByteString, String) constructor.
		/// </summary>
		static IntPtr id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='Header']/constructor[@name='Header' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.http.spdy.ByteString'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/elvavan/async/http/spdy/ByteString;Ljava/lang/String;)V", "")]
		public unsafe Header (global::AndroidAsync.Http.Spdy.ByteString p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return for a wrapper that already has a handle.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the C# string into a Java String local reference; it is released in the
			// finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "(Lcom/elvavan/async/http/spdy/ByteString;Ljava/lang/String;)V";
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// Never true here because Header is sealed; the branch below is the one that runs.
				if (GetType () != typeof (Header)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}


				// Looked up once, then reused by every call of this constructor.
				if (id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elvavan/async/http/spdy/ByteString;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elvavan_async_http_spdy_ByteString_Ljava_lang_String_, __args);
			} finally {
				// Frees the temporary Java String whether construction succeeded or threw; p0 is
				// kept alive over the same span.
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached method ID of the (String, String) constructor.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='Header']/constructor[@name='Header' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe Header (string p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before the try, and both are deleted in
			// the finally block.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () != typeof (Header)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, __args);
					return;
				}


				// Same lazy constructor lookup as the other overloads.
				if (id_ctor_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_, __args);
			} finally {
				// Releases both temporary Java Strings on every exit path, including the early
				// return.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}

	/// <summary>
	/// Open wrapper for the Java HeaderReader; ReadHeader is virtual, so C# subclasses can supply
	/// their own header parsing that Java code will call.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/HeaderReader", DoNotGenerateAcw=true)]
	public class HeaderReader : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Per-class handle cache, separate from Header's.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/elvavan/async/http/spdy/HeaderReader", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HeaderReader); }
		}

		/// <summary>
		/// Protected so that wrappers of subclasses can adopt existing Java references.
		/// </summary>
		protected HeaderReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the no-argument constructor.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='HeaderReader']/constructor[@name='HeaderReader' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public HeaderReader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the wrapper is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			try {
				// For a C# subclass, the instance is created from the managed type rather than
				// HeaderReader, so Java calls to readHeader can be routed back to the override;
				// null stands for an empty argument list.
				if (GetType () != typeof (HeaderReader)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), __id, null),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, __id, null);
					return;
				}


				// Only the exact HeaderReader type reaches this path and uses the cached
				// constructor ID.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), 
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the handle that was just bound.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate returned by the connector method named in ReadHeader's Register
		/// attribute; it is created once and then reused.
		/// </summary>
		static Delegate cb_readHeader_Lcom_elvavan_async_ByteBufferList_I;
		/// <summary>
		/// Wraps n_ReadHeader with JNINativeWrapper.CreateDelegate so it can be registered as the
		/// native implementation of readHeader.
		/// </summary>
		static Delegate GetReadHeader_Lcom_elvavan_async_ByteBufferList_IHandler ()
		{
			if (cb_readHeader_Lcom_elvavan_async_ByteBufferList_I == null)
				cb_readHeader_Lcom_elvavan_async_ByteBufferList_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ReadHeader_Lcom_elvavan_async_ByteBufferList_I);
			return cb_readHeader_Lcom_elvavan_async_ByteBufferList_I;
		}

		/// <summary>
		/// Entry point when Java calls readHeader on a managed-backed object: it finds the C#
		/// wrappers for the receiver and buffer without taking ownership of the caller's
		/// references, calls the possibly overridden ReadHeader, and returns the list to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_ReadHeader_Lcom_elvavan_async_ByteBufferList_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			AndroidAsync.Http.Spdy.HeaderReader __this = global::Java.Lang.Object.GetObject<AndroidAsync.Http.Spdy.HeaderReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::AndroidAsync.ByteBufferList p0 = global::Java.Lang.Object.GetObject<global::AndroidAsync.ByteBufferList> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The IList of Header wrappers is converted back into a Java list handle, because the
			// Java caller expects a java.util.List.
			IntPtr __ret = JavaList<AndroidAsync.Http.Spdy.Header>.ToLocalJniHandle (__this.ReadHeader (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID of readHeader(ByteBufferList, int) returning java.util.List.
		/// </summary>
		static IntPtr id_readHeader_Lcom_elvavan_async_ByteBufferList_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='HeaderReader']/method[@name='readHeader' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.ByteBufferList'] and parameter[2][@type='int']]"
		[Register ("readHeader", "(Lcom/elvavan/async/ByteBufferList;I)Ljava/util/List;", "GetReadHeader_Lcom_elvavan_async_ByteBufferList_IHandler")]
		public unsafe virtual global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> ReadHeader (global::AndroidAsync.ByteBufferList p0, int p1)
		{
			if (id_readHeader_Lcom_elvavan_async_ByteBufferList_I == IntPtr.Zero)
				id_readHeader_Lcom_elvavan_async_ByteBufferList_I = JNIEnv.GetMethodID (class_ref, "readHeader", "(Lcom/elvavan/async/ByteBufferList;I)Ljava/util/List;");
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> __ret;
				// When the runtime type is exactly HeaderReader, a normal virtual call is made. A
				// subclass, for example calling base.ReadHeader, needs a nonvirtual call on
				// ThresholdClass so that it runs the Java implementation instead of dispatching
				// back into its own override and recursing.
				if (GetType () == ThresholdType)
					__ret = global::Android.Runtime.JavaList<global::AndroidAsync.Http.Spdy.Header>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_readHeader_Lcom_elvavan_async_ByteBufferList_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Android.Runtime.JavaList<global::AndroidAsync.Http.Spdy.Header>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readHeader", "(Lcom/elvavan/async/ByteBufferList;I)Ljava/util/List;"), __args), JniHandleOwnership.TransferLocalRef);
				// The returned Java list reference is owned by the IList wrapper through
				// TransferLocalRef.
				return __ret;
			} finally {
				// Keeps the buffer wrapper alive until the Java call has returned.
				GC.KeepAlive (p0);
			}
		}
	}

	/// <summary>
	/// Sealed wrapper for HpackDraft08; it can only wrap existing Java references, and it holds
	/// nested wrappers for its Reader and Writer.
	/// </summary>
	[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/HpackDraft08", DoNotGenerateAcw=true)]
	public sealed class HpackDraft08 : global::Java.Lang.Object {

		/// <summary>
		/// The only constructor adopts a handle obtained elsewhere; .NET code cannot create an
		/// instance directly.
		/// </summary>
		internal HpackDraft08 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='HpackDraft08']/class[@name='Reader']"
		[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/HpackDraft08$Reader", DoNotGenerateAcw=true)]
		public sealed class Reader : global::Java.Lang.Object {

			/// <summary>
			/// Class handle for the nested Java class, whose JNI name uses $ to separate the outer
			/// and inner classes.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/elvavan/async/http/spdy/HpackDraft08$Reader", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (HpackDraft08.Reader); }
			}

			/// <summary>
			/// Reader instances exist only by wrapping Java references; there is no public
			/// constructor.
			/// </summary>
			internal Reader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of refill(ByteBufferList) returning void.
			/// </summary>
			static IntPtr id_refill_Lcom_elvavan_async_ByteBufferList_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='HpackDraft08']/class[@name='Reader']/method[@name='refill' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.ByteBufferList']]"
			[Register ("refill", "(Lcom/elvavan/async/ByteBufferList;)V", "")]
			public unsafe void Refill (global::AndroidAsync.ByteBufferList p0)
			{
				// Because Reader is sealed, a plain virtual call is enough and no nonvirtual path
				// is needed.
				if (id_refill_Lcom_elvavan_async_ByteBufferList_ == IntPtr.Zero)
					id_refill_Lcom_elvavan_async_ByteBufferList_ = JNIEnv.GetMethodID (class_ref, "refill", "(Lcom/elvavan/async/ByteBufferList;)V");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					// Passes the buffer to the Java reader; any result is left as state on the
					// Java side.
					JNIEnv.CallVoidMethod  (Handle, id_refill_Lcom_elvavan_async_ByteBufferList_, __args);
				} finally {
					// Keeps the buffer wrapper alive until the call completes.
					GC.KeepAlive (p0);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.elvavan.async.http.spdy']/class[@name='HpackDraft08']/class[@name='Writer']"
		[global::Android.Runtime.Register ("com/elvavan/async/http/spdy/HpackDraft08$Writer", DoNotGenerateAcw=true)]
		public sealed class Writer : global::Java.Lang.Object {

			/// <summary>
			/// Writer adds no members of its own; it can only wrap a Java reference obtained
			/// elsewhere.
			/// </summary>
			internal Writer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
