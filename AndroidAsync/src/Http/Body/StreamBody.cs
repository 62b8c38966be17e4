/*
 * Wraps a Java request-body object so managed code can use it as an IAsyncHttpRequestBody, with
 * each member passing its call through JNI to the Java method of the same role. The path from
 * managed code runs through a method ID cached on first use, a JNI call on Handle, and conversion
 * of the result into a string, int, bool, .NET Stream or StreamBody wrapper. The path from Java
 * runs the other way: a static n_ method finds the managed peer and calls its virtual member, so a
 * managed subclass's override takes effect. All instances share the class reference, method IDs
 * and callback delegates in static fields. The constructor must have bound Handle before any other
 * member is used.
 */
using Android.Runtime;
using AndroidAsync.Callback;
using Java.IO;
using System;
using System.IO;
namespace AndroidAsync.Http.Body
{
    /// <summary>
    /// Register ties this managed type to the named Java class; DoNotGenerateAcw means no Java
    /// wrapper class is produced for StreamBody itself.
    /// </summary>
    [global::Android.Runtime.Register("com/elvavan/async/http/body/StreamBody", DoNotGenerateAcw = true)]
    public class StreamBody : Java.Lang.Object, IAsyncHttpRequestBody
    {
        /// <summary>
        /// Register maps the constant to the Java field of that name, but the value is a
        /// compile-time constant, so reading it needs no JNI call.
        /// </summary>
        [global::Android.Runtime.Register("CONTENT_TYPE")]
        public const string CONTENT_TYPE = "application/binary";

        /// <summary>
        /// Cached Java class reference, filled on the first read of class_ref and reused after
        /// that.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Each id_ field caches a JNI method ID on the first call of its method, and each cb_
        /// field caches the delegate Java calls back through; both are static because they belong
        /// to the class, not to an instance.
        /// </summary>
        private static IntPtr id_ctor_Ljava_io_InputStream_I;
        private static Delegate cb_getContentType;
        private static IntPtr id_getContentType;
        private static Delegate cb_get;
        private static IntPtr id_get;
        private static Delegate cb_length;
        private static IntPtr id_length;
        private static Delegate cb_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_;
        private static IntPtr id_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_;
        private static Delegate cb_readFullyOnRequest;
        private static IntPtr id_readFullyOnRequest;
        private static Delegate cb_setContentType_Ljava_lang_String_;
        private static IntPtr id_setContentType_Ljava_lang_String_;
        private static Delegate cb_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_;
        private static IntPtr id_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_;

        public InputStream Get()
        {
            // The interface contract needs the Java InputStream itself. This turns the .NET Stream
            // that GetAsStream returns back into one: the Java stream that it reads, or an adapter
            // around a plain .NET stream.
            return Java.Lang.Object.GetObject<InputStream>(InputStreamAdapter.ToLocalJniHandle(GetAsStream()), JniHandleOwnership.TransferLocalRef);
        }

        internal static IntPtr class_ref
        {
            get
            {
                // FindClass looks the class up only while java_class_handle is still zero, then
                // returns the cached handle.
                return JNIEnv.FindClass("com/elvavan/async/http/body/StreamBody", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType mark where this wrapper's Java implementation sits;
        /// every member compares GetType() with ThresholdType to choose a virtual or a non-virtual
        /// JNI call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get
            {
                return class_ref;
            }
        }

        protected override Type ThresholdType
        {
            get
            {
                return typeof(StreamBody);
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the reference passed in.
        /// </summary>
        protected StreamBody(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(Ljava/io/InputStream;I)V", "")]
        public unsafe StreamBody(Stream stream, int length) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java peer already exists, for example when Java created
            // the object and its managed side is being activated, so no second Java instance is
            // made.
            if (Handle != IntPtr.Zero)
            {
                return;
            }
            // The .NET stream becomes a Java InputStream local reference, released in the finally
            // block once the Java constructor has run.
            IntPtr native_stream = InputStreamAdapter.ToLocalJniHandle(stream);
            try
            {
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(native_stream);
                __args[1] = new JValue(length);
                // A managed subclass needs a Java instance of its own Java type so that Java calls
                // to overridden methods reach the managed overrides; that type is found from
                // GetType() and its constructor by signature.
                if (GetType() != typeof(StreamBody))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/io/InputStream;I)V", __args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "(Ljava/io/InputStream;I)V", __args);
                    return;
                }
                // For StreamBody itself the constructor ID is cached once and the instance is
                // created straight from class_ref.
                if (id_ctor_Ljava_io_InputStream_I == IntPtr.Zero)
                {
                    id_ctor_Ljava_io_InputStream_I = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/io/InputStream;I)V");
                }
                // StartCreateInstance allocates the object and binds Handle before
                // FinishCreateInstance runs the Java constructor, so callbacks made during
                // construction can already find this managed peer.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_io_InputStream_I, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_io_InputStream_I, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_stream);
                // Keeps the managed stream reachable until the JNI calls above have finished with
                // the handle made from it.
                GC.KeepAlive(stream);
            }
        }

        /// <summary>
        /// The runtime registers the returned delegate as the native body of getContentType when a
        /// managed subclass overrides ContentType; it is created once and then reused.
        /// </summary>
        private static Delegate GetGetContentTypeHandler()
        {
            if (cb_getContentType == null)
            {
                cb_getContentType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetContentType);
            }
            return cb_getContentType;
        }

        private static IntPtr n_GetContentType(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the calling JNI frame; the
            // wrapper must not free it.
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the possibly overridden property and hands Java a new local string reference.
            return JNIEnv.NewString(__this.ContentType);
        }

        public virtual string ContentType
        {
            [global::Android.Runtime.Register("getContentType", "()Ljava/lang/String;", "GetGetContentTypeHandler")]
            get
            {
                if (id_getContentType == IntPtr.Zero)
                {
                    id_getContentType = JNIEnv.GetMethodID(class_ref, "getContentType", "()Ljava/lang/String;");
                }
                // An exact StreamBody makes a normal virtual call. A subclass calls the Java
                // implementation non-virtually, because a virtual call would dispatch to the
                // subclass's Java type, back through n_GetContentType into the managed override,
                // and a base call from that override would recurse without end.
                if (GetType() == ThresholdType)
                {
                    // TransferLocalRef lets GetString free the returned string reference after
                    // copying its text.
                    return JNIEnv.GetString(JNIEnv.CallObjectMethod(Handle, id_getContentType), JniHandleOwnership.TransferLocalRef);
                }
                // This branch looks the method ID up on every call rather than using the cache,
                // since the ID is resolved on ThresholdClass here.
                return JNIEnv.GetString(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getContentType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetAsStreamHandler()
        {
            if (cb_get == null)
            {
                cb_get = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetAsStream);
            }
            return cb_get;
        }

        private static IntPtr n_GetAsStream(IntPtr jnienv, IntPtr native__this)
        {
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed stream from GetAsStream, which may be an override, back into a
            // Java InputStream local reference for the Java caller.
            return InputStreamAdapter.ToLocalJniHandle(__this.GetAsStream());
        }

        /// <summary>
        /// Managed name for the Java get method; Get above and the interface member both build on
        /// this result.
        /// </summary>
        [global::Android.Runtime.Register("get", "()Ljava/io/InputStream;", "GetGetAsStreamHandler")]
        public virtual Stream GetAsStream()
        {
            if (id_get == IntPtr.Zero)
            {
                id_get = JNIEnv.GetMethodID(class_ref, "get", "()Ljava/io/InputStream;");
            }
            if (GetType() == ThresholdType)
            {
                // InputStreamInvoker presents the returned Java InputStream as a .NET Stream and
                // takes over its local reference.
                return InputStreamInvoker.FromJniHandle(JNIEnv.CallObjectMethod(Handle, id_get), JniHandleOwnership.TransferLocalRef);
            }
            return InputStreamInvoker.FromJniHandle(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "get", "()Ljava/io/InputStream;")), JniHandleOwnership.TransferLocalRef);
        }

        private static Delegate GetLengthHandler()
        {
            if (cb_length == null)
            {
                cb_length = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_Length);
            }
            return cb_length;
        }

        private static int n_Length(IntPtr jnienv, IntPtr native__this)
        {
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes the result of the possibly overridden Length back to Java's length call.
            return __this.Length();
        }

        [global::Android.Runtime.Register("length", "()I", "GetLengthHandler")]
        public virtual int Length()
        {
            if (id_length == IntPtr.Zero)
            {
                id_length = JNIEnv.GetMethodID(class_ref, "length", "()I");
            }
            if (GetType() == ThresholdType)
            {
                return JNIEnv.CallIntMethod(Handle, id_length);
            }
            return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "length", "()I"));
        }

        private static Delegate GetParse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_Handler()
        {
            if (cb_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_ == null)
            {
                cb_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_);
            }
            return cb_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_;
        }

        private static void n_Parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__emitter, IntPtr native__completed)
        {
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Emitter and callback are wrapped without taking ownership, since their references
            // belong to the calling JNI frame.
            IDataEmitter emitter = Java.Lang.Object.GetObject<IDataEmitter>(native__emitter, JniHandleOwnership.DoNotTransfer);
            ICompletedCallback completed = Java.Lang.Object.GetObject<ICompletedCallback>(native__completed, JniHandleOwnership.DoNotTransfer);
            __this.Parse(emitter, completed);
        }

        [global::Android.Runtime.Register("parse", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetParse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
        public virtual unsafe void Parse(IDataEmitter emitter, ICompletedCallback completed)
        {
            if (id_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
            {
                id_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID(class_ref, "parse", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/callback/CompletedCallback;)V");
            }
            // The two arguments go into a stack-allocated JValue array, with each JValue holding
            // the object's Java handle.
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(emitter);
            __args[1] = new JValue(completed);
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_parse_Lcom_elvavan_async_DataEmitter_Lcom_elvavan_async_callback_CompletedCallback_, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "parse", "(Lcom/elvavan/async/DataEmitter;Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
            // Keeps emitter and callback reachable until the non-virtual call has returned.
            GC.KeepAlive(emitter);
            GC.KeepAlive(completed);
        }

        private static Delegate GetReadFullyOnRequestHandler()
        {
            if (cb_readFullyOnRequest == null)
            {
                cb_readFullyOnRequest = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_ReadFullyOnRequest);
            }
            return cb_readFullyOnRequest;
        }

        private static bool n_ReadFullyOnRequest(IntPtr jnienv, IntPtr native__this)
        {
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes the possibly overridden ReadFullyOnRequest result back to Java as a boolean.
            return __this.ReadFullyOnRequest();
        }

        [global::Android.Runtime.Register("readFullyOnRequest", "()Z", "GetReadFullyOnRequestHandler")]
        public virtual bool ReadFullyOnRequest()
        {
            if (id_readFullyOnRequest == IntPtr.Zero)
            {
                id_readFullyOnRequest = JNIEnv.GetMethodID(class_ref, "readFullyOnRequest", "()Z");
            }
            // Same virtual or non-virtual choice as the other members, for the same recursion
            // reason.
            if (GetType() == ThresholdType)
            {
                return JNIEnv.CallBooleanMethod(Handle, id_readFullyOnRequest);
            }
            return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "readFullyOnRequest", "()Z"));
        }

        private static Delegate GetSetContentType_Ljava_lang_String_Handler()
        {
            if (cb_setContentType_Ljava_lang_String_ == null)
            {
                cb_setContentType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetContentType_Ljava_lang_String_);
            }
            return cb_setContentType_Ljava_lang_String_;
        }

        private static IntPtr n_SetContentType_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native__contentType)
        {
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java string is copied into a managed string without freeing the caller's
            // reference.
            string contentType = JNIEnv.GetString(native__contentType, JniHandleOwnership.DoNotTransfer);
            // The object returned by the possibly overridden SetContentType goes back to Java as a
            // fresh local reference.
            return JNIEnv.ToLocalJniHandle(__this.SetContentType(contentType));
        }

        /// <summary>
        /// Returns a StreamBody so calls can be chained; the result is the wrapper for whatever
        /// Java object setContentType returned.
        /// </summary>
        [global::Android.Runtime.Register("setContentType", "(Ljava/lang/String;)Lcom/elvavan/async/http/body/StreamBody;", "GetSetContentType_Ljava_lang_String_Handler")]
        public virtual unsafe StreamBody SetContentType(string contentType)
        {
            if (id_setContentType_Ljava_lang_String_ == IntPtr.Zero)
            {
                id_setContentType_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "setContentType", "(Ljava/lang/String;)Lcom/elvavan/async/http/body/StreamBody;");
            }
            // The managed string becomes a Java string local reference, deleted in the finally
            // block whether or not the call throws.
            IntPtr native_contentType = JNIEnv.NewString(contentType);
            try
            {
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(native_contentType);
                StreamBody __ret;
                if (GetType() == ThresholdType)
                {
                    // TransferLocalRef hands the returned reference to GetObject, which reuses an
                    // existing wrapper for that Java object or creates one.
                    __ret = Java.Lang.Object.GetObject<StreamBody>(JNIEnv.CallObjectMethod(Handle, id_setContentType_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
                }
                else
                {
                    __ret = Java.Lang.Object.GetObject<StreamBody>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setContentType", "(Ljava/lang/String;)Lcom/elvavan/async/http/body/StreamBody;"), __args), JniHandleOwnership.TransferLocalRef);
                }
                return __ret;
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_contentType);
            }
        }

        private static Delegate GetWrite_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_Handler()
        {
            if (cb_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_ == null)
            {
                cb_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_);
            }
            return cb_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_;
        }

        private static void n_Write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native__request, IntPtr native__sink, IntPtr native__completed)
        {
            // Request, sink and callback are wrapped without ownership, and the call goes to the
            // possibly overridden Write.
            StreamBody __this = Java.Lang.Object.GetObject<StreamBody>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            AsyncHttpRequest request = Java.Lang.Object.GetObject<AsyncHttpRequest>(native__request, JniHandleOwnership.DoNotTransfer);
            IDataSink sink = Java.Lang.Object.GetObject<IDataSink>(native__sink, JniHandleOwnership.DoNotTransfer);
            ICompletedCallback completed = Java.Lang.Object.GetObject<ICompletedCallback>(native__completed, JniHandleOwnership.DoNotTransfer);
            __this.Write(request, sink, completed);
        }

        [global::Android.Runtime.Register("write", "(Lcom/elvavan/async/http/AsyncHttpRequest;Lcom/elvavan/async/DataSink;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetWrite_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
        public virtual unsafe void Write(AsyncHttpRequest request, IDataSink sink, ICompletedCallback completed)
        {
            if (id_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
            {
                id_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID(class_ref, "write", "(Lcom/elvavan/async/http/AsyncHttpRequest;Lcom/elvavan/async/DataSink;Lcom/elvavan/async/callback/CompletedCallback;)V");
            }
            // The three arguments are placed in the order the write signature string lists them:
            // request, sink, callback.
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(request);
            __args[1] = new JValue(sink);
            __args[2] = new JValue(completed);
            // Exact type uses the cached ID with a virtual call; a subclass goes non-virtual to
            // reach the Java implementation without looping back into its override.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_write_Lcom_elvavan_async_http_AsyncHttpRequest_Lcom_elvavan_async_DataSink_Lcom_elvavan_async_callback_CompletedCallback_, __args);
                return;
            }
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "write", "(Lcom/elvavan/async/http/AsyncHttpRequest;Lcom/elvavan/async/DataSink;Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
            // Keeps the three arguments reachable until the non-virtual call has returned.
            GC.KeepAlive(request);
            GC.KeepAlive(sink);
            GC.KeepAlive(completed);
        }

        /// <summary>
        /// The interface types Get as Java.Lang.Object, so the InputStream from the public Get is
        /// cast to that type with JavaCast.
        /// </summary>
        Java.Lang.Object IAsyncHttpRequestBody.Get()
        {
            return Get().JavaCast<Java.Lang.Object>();
        }
    }
}
