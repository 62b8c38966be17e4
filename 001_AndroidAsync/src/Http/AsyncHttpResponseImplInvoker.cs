using System;
using Android.Runtime;
using Java.Lang;
using Java.IO;
using Java.Util.Concurrent;
using Java.Nio;
using Android.Views;
using Java.Nio.Channels;
using Android.Content;
using Java.Security;
using Java.Util;
using Javax.Net.Ssl;
using Java.Net;
using Java.Text;
using Android.App;
using Org.Apache.Http;
using Java.Lang.Reflect;
using Android.Graphics;
using Org.Json;
using Org.Apache.Http.Cookie;

namespace AndroidAsync.Http
{
    /// <summary>
    /// DoNotGenerateAcw stops a Java callable wrapper being generated, since this type only wraps
    /// existing Java instances of the abstract class.
    /// </summary>
    [global::Android.Runtime.Register ("com/elvavan/async/http/AsyncHttpResponseImpl", DoNotGenerateAcw=true)]
    internal class AsyncHttpResponseImplInvoker : global::AndroidAsync.Http.AsyncHttpResponseImpl {
        static IntPtr id_detachSocket;
        public AsyncHttpResponseImplInvoker (IntPtr handle, JniHandleOwnership transfer) : 
                base (handle, transfer)
        {}
        
        /// <summary>
        /// Returning this type makes calls on this wrapper go straight through JNI to the Java
        /// implementation.
        /// </summary>
        protected override Type ThresholdType {
            get { return typeof (AsyncHttpResponseImplInvoker); }
        }

        [Register ("detachSocket", "()Lcom/elvavan/async/AsyncSocket;", "GetDetachSocketHandler")]
        public override global::AndroidAsync.Http.IAsyncSocket DetachSocket ()
        {
            // The method ID is looked up once on first use and cached in the static field; every
            // later call reuses it.
            if (id_detachSocket == IntPtr.Zero)
                id_detachSocket = JNIEnv.GetMethodID (class_ref, "detachSocket", "()Lcom/elvavan/async/AsyncSocket;");
            // TransferLocalRef hands the JNI local reference returned by the call to the managed
            // wrapper, which then owns and releases it, so it must not be freed here.
            return global::Java.Lang.Object.GetObject<AndroidAsync.Http.IAsyncSocket> (JNIEnv.CallObjectMethod (Handle, id_detachSocket), JniHandleOwnership.TransferLocalRef);
        }
    }
}
