/*
 * Wraps a Java AsyncHttpResponseImpl object so managed code can call its detachSocket method
 * through JNI.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http
{
    [global::Android.Runtime.Register ("com/elvavan/async/http/AsyncHttpResponseImpl", DoNotGenerateAcw=true)]
    internal class AsyncHttpResponseImplInvoker : global::AndroidAsync.Http.AsyncHttpResponseImpl {
        /// <summary>
        /// JNI method ID for detachSocket, looked up on first use and then shared by all instances.
        /// </summary>
        static IntPtr id_detachSocket;
        public AsyncHttpResponseImplInvoker (IntPtr handle, JniHandleOwnership transfer) : 
                base (handle, transfer)
        {}
        
        protected override Type ThresholdType {
            get { return typeof (AsyncHttpResponseImplInvoker); }
        }

        [Register ("detachSocket", "()Lcom/elvavan/async/AsyncSocket;", "GetDetachSocketHandler")]
        public override global::AndroidAsync.IAsyncSocket DetachSocket ()
        {
            // Zero means the ID has not been looked up yet.
            if (id_detachSocket == IntPtr.Zero)
                id_detachSocket = JNIEnv.GetMethodID (class_ref, "detachSocket", "()Lcom/elvavan/async/AsyncSocket;");
            // TransferLocalRef hands ownership of the returned local reference to the managed
            // wrapper.
            return global::Java.Lang.Object.GetObject<AndroidAsync.IAsyncSocket> (JNIEnv.CallObjectMethod (Handle, id_detachSocket), JniHandleOwnership.TransferLocalRef);
        }
    }
}
