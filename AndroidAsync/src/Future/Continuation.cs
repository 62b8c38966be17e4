/*
 * Exposes the Java class com/elvavan/async/future/Continuation to managed code: C# can create it,
 * call its methods, and subclass it with overrides that the Java side calls back into. Each Java
 * method has three parts. A public virtual method calls into Java through JNI. A static n_ method
 * receives calls from Java and forwards them to that virtual method. A Get…Handler method hands
 * the runtime a cached delegate to that n_ method. Class handles, method IDs and delegates are
 * kept in static fields and looked up lazily. The first use fills them in, and later calls on any
 * instance reuse them.
 */
using System;
using Android.Runtime;
using AndroidAsync.Callback;
using Java.Lang;

namespace AndroidAsync.Future
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']"
    [global::Android.Runtime.Register("com/elvavan/async/future/Continuation", DoNotGenerateAcw=true)]
    public class Continuation : global::AndroidAsync.Future.SimpleCancellable, global::AndroidAsync.Callback.IContinuationCallback {

        /// <summary>
        /// Holds the Java class reference once class_ref has looked it up; zero means no lookup has
        /// happened yet. It is declared new so this class keeps its own cache, separate from the
        /// one in SimpleCancellable.
        /// </summary>
        internal new static IntPtr java_class_handle;
        /// <summary>
        /// FindClass fills java_class_handle on the first read and returns the cached value
        /// afterwards, so every method-ID lookup below resolves against the same class reference.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("com/elvavan/async/future/Continuation", ref java_class_handle);
            }
        }

        /// <summary>
        /// The base class compares against this Java class to decide whether a call should dispatch
        /// virtually or go straight to Continuation's own Java implementation.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Paired with ThresholdClass. Methods below compare GetType() with this: an exact match
        /// means no managed subclass exists, so a plain virtual Java call cannot loop back into a
        /// managed override.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (Continuation); }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists. The caller's transfer
        /// value decides whether this wrapper takes over the given reference or makes its own.
        /// </summary>
        protected Continuation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Cached JNI method ID for the no-argument Java constructor, filled on first direct
        /// construction of an exact Continuation.
        /// </summary>
        static IntPtr id_ctor;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/constructor[@name='Continuation' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe Continuation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already present when the runtime is building the managed half of an
            // object that Java created first. Returning here avoids creating a second Java
            // instance.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java object must be an instance of the subclass's own
            // Java type, not plain Continuation. Only then do its Java-side overrides reach the
            // managed overrides.
            if (GetType () != typeof (Continuation)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                // Creation is split into allocate (StartCreateInstance) and run-constructor
                // (FinishCreateInstance). The handle is therefore set before the Java constructor
                // body runs, and any callback made during construction can find this managed
                // object.
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Method-ID lookup happens only on the first exact-type construction; later
            // constructions reuse the stored ID.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // TransferLocalRef lets the wrapper take over the local reference returned by
            // allocation, so it is not leaked or freed twice.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            // The constructor runs only after SetHandle, so the peer is registered before Java
            // code inside <init> can call back.
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached ID for the Java constructor taking a CompletedCallback; it stays zero until the
        /// first exact-type construction with one argument.
        /// </summary>
        static IntPtr id_ctor_Lcom_elvavan_async_callback_CompletedCallback_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/constructor[@name='Continuation' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.callback.CompletedCallback']]"
        [Register (".ctor", "(Lcom/elvavan/async/callback/CompletedCallback;)V", "")]
        public unsafe Continuation (global::AndroidAsync.Callback.ICompletedCallback callback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The argument array lives on this method's stack and is valid only until it returns.
            // It only has to outlive the two create calls below.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (callback);
            // This is the same subclass-versus-exact-type split as the no-argument constructor,
            // with the JNI signature passed as text because the subclass's Java type is resolved
            // from GetType().
            if (GetType () != typeof (Continuation)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/elvavan/async/callback/CompletedCallback;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/elvavan/async/callback/CompletedCallback;)V", __args);
                return;
            }

            // This ID is resolved against class_ref, so it is valid only for the exact
            // Continuation path, not for subclasses.
            if (id_ctor_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
                id_ctor_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elvavan_async_callback_CompletedCallback_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elvavan_async_callback_CompletedCallback_, __args);

            // Only the raw handle went into __args. Keeping callback reachable until here stops
            // the collector from finalizing its wrapper, and releasing its Java reference, while
            // JNI still uses it.
            GC.KeepAlive (callback);
        }

        /// <summary>
        /// Cached ID for the two-argument Java constructor taking a CompletedCallback and a
        /// Runnable to use on cancel.
        /// </summary>
        static IntPtr id_ctor_Lcom_elvavan_async_callback_CompletedCallback_Ljava_lang_Runnable_;
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/constructor[@name='Continuation' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.callback.CompletedCallback'] and parameter[2][@type='java.lang.Runnable']]"
        [Register (".ctor", "(Lcom/elvavan/async/callback/CompletedCallback;Ljava/lang/Runnable;)V", "")]
        public unsafe Continuation (global::AndroidAsync.Callback.ICompletedCallback callback, global::Java.Lang.IRunnable cancelCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Two slots, in Java parameter order: index 0 is callback and index 1 is
            // cancelCallback. Swapping them would pass objects of the wrong Java types.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (callback);
            __args [1] = new JValue (cancelCallback);
            // As in the other constructors, a managed subclass is created through its own Java
            // type so its overrides are reachable from Java.
            if (GetType () != typeof (Continuation)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "(Lcom/elvavan/async/callback/CompletedCallback;Ljava/lang/Runnable;)V", __args),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "(Lcom/elvavan/async/callback/CompletedCallback;Ljava/lang/Runnable;)V", __args);
                return;
            }

            // This lookup uses the full two-parameter signature, which is distinct from the
            // one-parameter constructor's signature, so each constructor keeps its own cached ID.
            if (id_ctor_Lcom_elvavan_async_callback_CompletedCallback_Ljava_lang_Runnable_ == IntPtr.Zero)
                id_ctor_Lcom_elvavan_async_callback_CompletedCallback_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/elvavan/async/callback/CompletedCallback;Ljava/lang/Runnable;)V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_elvavan_async_callback_CompletedCallback_Ljava_lang_Runnable_, __args),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_elvavan_async_callback_CompletedCallback_Ljava_lang_Runnable_, __args);

            // Both arguments are kept alive until after FinishCreateInstance, because __args held
            // only their handles.
            GC.KeepAlive (callback);
            GC.KeepAlive (cancelCallback);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to add(ContinuationCallback). It is built once by the
        /// handler method below and reused for every registration.
        /// </summary>
        static Delegate cb_add_Lcom_elvavan_async_callback_ContinuationCallback_;
#pragma warning restore 0169
        /// <summary>
        /// Method ID for the outgoing call to Java add(ContinuationCallback), filled on first use
        /// by Add.
        /// </summary>
        static IntPtr id_add_Lcom_elvavan_async_callback_ContinuationCallback_;
        /// <summary>
        /// The Register attribute on Add names this method. The runtime calls it to get the native
        /// entry point when a Java subclass's add must dispatch to managed code.
        /// </summary>
        static Delegate GetAdd_Lcom_elvavan_async_callback_ContinuationCallback_Handler ()
        {
            if (cb_add_Lcom_elvavan_async_callback_ContinuationCallback_ == null)
                cb_add_Lcom_elvavan_async_callback_ContinuationCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Lcom_elvavan_async_callback_ContinuationCallback_);
            return cb_add_Lcom_elvavan_async_callback_ContinuationCallback_;
        }

        /// <summary>
        /// Entry point called from Java: jnienv, the Java this, and the callback argument. It
        /// returns a JNI reference to the result.
        /// </summary>
        static IntPtr n_Add_Lcom_elvavan_async_callback_ContinuationCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            // DoNotTransfer is used because the incoming references belong to the JNI call frame,
            // and the wrapper must not release them.
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject resolves the incoming Java reference to a managed IContinuationCallback,
            // reusing a managed peer if one is registered for that object.
            global::AndroidAsync.Callback.IContinuationCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IContinuationCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            // This goes through the virtual Add, so a managed override runs. The result is turned
            // into a new local reference, which is what Java expects back from a JNI native
            // method.
            IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Add (callback));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.callback.ContinuationCallback']]"
        [Register ("add", "(Lcom/elvavan/async/callback/ContinuationCallback;)Lcom/elvavan/async/future/Continuation;", "GetAdd_Lcom_elvavan_async_callback_ContinuationCallback_Handler")]
        public virtual unsafe global::AndroidAsync.Future.Continuation Add (global::AndroidAsync.Callback.IContinuationCallback callback)
        {
            // The lookup runs once; after that every instance shares the cached ID for
            // add(ContinuationCallback).
            if (id_add_Lcom_elvavan_async_callback_ContinuationCallback_ == IntPtr.Zero)
                id_add_Lcom_elvavan_async_callback_ContinuationCallback_ = JNIEnv.GetMethodID (class_ref, "add", "(Lcom/elvavan/async/callback/ContinuationCallback;)Lcom/elvavan/async/future/Continuation;");
            // A single stack-allocated slot carries the callback's JNI handle into the call.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (callback);
            global::AndroidAsync.Future.Continuation __result;
            // For exact Continuation a virtual Java call is fine. For a managed subclass, a
            // virtual call would reach the subclass's Java override and come back through n_Add
            // into the managed override, looping. The nonvirtual call runs Continuation's own Java
            // add instead.
            if (GetType () == ThresholdType)
                __result = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallObjectMethod (Handle,  id_add_Lcom_elvavan_async_callback_ContinuationCallback_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __result = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Lcom/elvavan/async/callback/ContinuationCallback;)Lcom/elvavan/async/future/Continuation;"), __args), JniHandleOwnership.TransferLocalRef);
            // Keeps callback reachable until the Java call has returned, since only its handle was
            // passed.
            GC.KeepAlive (callback);
            return __result;
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for the add(DependentFuture) overload, which is registered separately
        /// from the ContinuationCallback overload.
        /// </summary>
        static Delegate cb_add_Lcom_elvavan_async_future_DependentFuture_;
#pragma warning restore 0169
        static IntPtr id_add_Lcom_elvavan_async_future_DependentFuture_;
        /// <summary>
        /// The Register attribute on Add(IDependentFuture) names this method, so the Java signature
        /// that takes a DependentFuture is wired to n_Add_…DependentFuture_.
        /// </summary>
        static Delegate GetAdd_Lcom_elvavan_async_future_DependentFuture_Handler ()
        {
            if (cb_add_Lcom_elvavan_async_future_DependentFuture_ == null)
                cb_add_Lcom_elvavan_async_future_DependentFuture_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Add_Lcom_elvavan_async_future_DependentFuture_);
            return cb_add_Lcom_elvavan_async_future_DependentFuture_;
        }

        /// <summary>
        /// Called from Java for add(DependentFuture). It mirrors the ContinuationCallback path but
        /// converts the argument to IDependentFuture.
        /// </summary>
        static IntPtr n_Add_Lcom_elvavan_async_future_DependentFuture_ (IntPtr jnienv, IntPtr native__this, IntPtr native__future)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The argument is wrapped without taking ownership; the JNI frame still owns the
            // incoming reference.
            global::AndroidAsync.Future.IDependentFuture future = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.IDependentFuture> (native__future, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Add (future));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='add' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.future.DependentFuture']]"
        [Register ("add", "(Lcom/elvavan/async/future/DependentFuture;)Lcom/elvavan/async/future/Continuation;", "GetAdd_Lcom_elvavan_async_future_DependentFuture_Handler")]
        public virtual unsafe global::AndroidAsync.Future.Continuation Add (global::AndroidAsync.Future.IDependentFuture future)
        {
            // This overload has its own ID field because the Java method signature differs, even
            // though the Java name is also add.
            if (id_add_Lcom_elvavan_async_future_DependentFuture_ == IntPtr.Zero)
                id_add_Lcom_elvavan_async_future_DependentFuture_ = JNIEnv.GetMethodID (class_ref, "add", "(Lcom/elvavan/async/future/DependentFuture;)Lcom/elvavan/async/future/Continuation;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (future);
            global::AndroidAsync.Future.Continuation __result;
            // Same virtual-versus-nonvirtual choice as the other Add. In the nonvirtual branch the
            // method ID is looked up again on every call.
            if (GetType () == ThresholdType)
                __result = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallObjectMethod (Handle,  id_add_Lcom_elvavan_async_future_DependentFuture_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __result = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Lcom/elvavan/async/future/DependentFuture;)Lcom/elvavan/async/future/Continuation;"), __args), JniHandleOwnership.TransferLocalRef);
            // Holds future alive past the JNI call for the same reason as the callback overloads.
            GC.KeepAlive (future);
            return __result;
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to getCallback when a managed subclass overrides
        /// GetCallback.
        /// </summary>
        static Delegate cb_getCallback;
#pragma warning restore 0169
        static IntPtr id_getCallback;
        /// <summary>
        /// Registered through the attribute on GetCallback. The delegate is created on the first
        /// request and reused afterwards.
        /// </summary>
        static Delegate GetGetCallbackHandler ()
        {
            if (cb_getCallback == null)
                cb_getCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCallback);
            return cb_getCallback;
        }

        /// <summary>
        /// Takes no arguments besides jnienv and this. It returns a local reference to whatever the
        /// managed GetCallback returns.
        /// </summary>
        static IntPtr n_GetCallback (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.GetCallback ());
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='getCallback' and count(parameter)=0]"
        [Register ("getCallback", "()Lcom/elvavan/async/callback/CompletedCallback;", "GetGetCallbackHandler")]
        public virtual unsafe global::AndroidAsync.Callback.ICompletedCallback GetCallback ()
        {
            // Cached ID for getCallback, which returns a CompletedCallback.
            if (id_getCallback == IntPtr.Zero)
                id_getCallback = JNIEnv.GetMethodID (class_ref, "getCallback", "()Lcom/elvavan/async/callback/CompletedCallback;");
            // With TransferLocalRef the returned local reference is taken over by the wrapper. The
            // wrapper is typed as ICompletedCallback from the Java return type.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallObjectMethod (Handle,  id_getCallback), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCallback", "()Lcom/elvavan/async/callback/CompletedCallback;")), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to getCancelCallback routed to a managed override.
        /// </summary>
        static Delegate cb_getCancelCallback;
#pragma warning restore 0169
        static IntPtr id_getCancelCallback;
        /// <summary>
        /// The runtime gets the native entry for getCancelCallback from here when registering an
        /// overriding Java type.
        /// </summary>
        static Delegate GetGetCancelCallbackHandler ()
        {
            if (cb_getCancelCallback == null)
                cb_getCancelCallback = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCancelCallback);
            return cb_getCancelCallback;
        }

        /// <summary>
        /// Returns the managed GetCancelCallback result to Java as a fresh local reference.
        /// </summary>
        static IntPtr n_GetCancelCallback (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.GetCancelCallback ());
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='getCancelCallback' and count(parameter)=0]"
        [Register ("getCancelCallback", "()Ljava/lang/Runnable;", "GetGetCancelCallbackHandler")]
        public virtual unsafe global::Java.Lang.IRunnable GetCancelCallback ()
        {
            // Resolves getCancelCallback, which returns a Runnable, once per process.
            if (id_getCancelCallback == IntPtr.Zero)
                id_getCancelCallback = JNIEnv.GetMethodID (class_ref, "getCancelCallback", "()Ljava/lang/Runnable;");
            // The exact type calls getCancelCallback virtually; a subclass calls Continuation's
            // own Java implementation nonvirtually to avoid recursing into its own override.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (JNIEnv.CallObjectMethod (Handle,  id_getCancelCallback), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCancelCallback", "()Ljava/lang/Runnable;")), JniHandleOwnership.TransferLocalRef);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to insert(ContinuationCallback) routed to managed code.
        /// </summary>
        static Delegate cb_insert_Lcom_elvavan_async_callback_ContinuationCallback_;
#pragma warning restore 0169
        static IntPtr id_insert_Lcom_elvavan_async_callback_ContinuationCallback_;
        /// <summary>
        /// Named in the Register attribute on Insert; the delegate is built lazily on the first
        /// request.
        /// </summary>
        static Delegate GetInsert_Lcom_elvavan_async_callback_ContinuationCallback_Handler ()
        {
            if (cb_insert_Lcom_elvavan_async_callback_ContinuationCallback_ == null)
                cb_insert_Lcom_elvavan_async_callback_ContinuationCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Insert_Lcom_elvavan_async_callback_ContinuationCallback_);
            return cb_insert_Lcom_elvavan_async_callback_ContinuationCallback_;
        }

        /// <summary>
        /// Java-to-managed bridge for insert. The parameter layout and return handling match n_Add
        /// for the ContinuationCallback overload.
        /// </summary>
        static IntPtr n_Insert_Lcom_elvavan_async_callback_ContinuationCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidAsync.Callback.IContinuationCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.IContinuationCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Insert (callback));
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='insert' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.callback.ContinuationCallback']]"
        [Register ("insert", "(Lcom/elvavan/async/callback/ContinuationCallback;)Lcom/elvavan/async/future/Continuation;", "GetInsert_Lcom_elvavan_async_callback_ContinuationCallback_Handler")]
        public virtual unsafe global::AndroidAsync.Future.Continuation Insert (global::AndroidAsync.Callback.IContinuationCallback callback)
        {
            // insert has its own cached ID. Apart from the Java method name and this ID, the
            // calling pattern matches Add(IContinuationCallback).
            if (id_insert_Lcom_elvavan_async_callback_ContinuationCallback_ == IntPtr.Zero)
                id_insert_Lcom_elvavan_async_callback_ContinuationCallback_ = JNIEnv.GetMethodID (class_ref, "insert", "(Lcom/elvavan/async/callback/ContinuationCallback;)Lcom/elvavan/async/future/Continuation;");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (callback);
            global::AndroidAsync.Future.Continuation __result;
            // The exact type dispatches virtually; a managed subclass calls the Continuation Java
            // insert directly so its own override is not re-entered.
            if (GetType () == ThresholdType)
                __result = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallObjectMethod (Handle,  id_insert_Lcom_elvavan_async_callback_ContinuationCallback_, __args), JniHandleOwnership.TransferLocalRef);
            else
                __result = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "insert", "(Lcom/elvavan/async/callback/ContinuationCallback;)Lcom/elvavan/async/future/Continuation;"), __args), JniHandleOwnership.TransferLocalRef);
            // callback must stay reachable until the Java call has finished reading its handle.
            GC.KeepAlive (callback);
            return __result;
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to onContinue, the IContinuationCallback method this
        /// class implements.
        /// </summary>
        static Delegate cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning restore 0169
        static IntPtr id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_;
        /// <summary>
        /// The delegate takes four pointers and returns nothing, matching the void Java method with
        /// two object parameters.
        /// </summary>
        static Delegate GetOnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
        {
            if (cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ == null)
                cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_);
            return cb_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_;
        }

        /// <summary>
        /// Called from Java with a Continuation and a CompletedCallback. Each reference is wrapped
        /// before the managed method is invoked.
        /// </summary>
        static void n_OnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__continuation, IntPtr native__next)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidAsync.Future.Continuation continuation = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (native__continuation, JniHandleOwnership.DoNotTransfer);
            global::AndroidAsync.Callback.ICompletedCallback next = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__next, JniHandleOwnership.DoNotTransfer);
            // Dispatches virtually, so a managed subclass's OnContinue override handles calls that
            // start on the Java side.
            __this.OnContinue (continuation, next);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='onContinue' and count(parameter)=2 and parameter[1][@type='com.elvavan.async.future.Continuation'] and parameter[2][@type='com.elvavan.async.callback.CompletedCallback']]"
        [Register ("onContinue", "(Lcom/elvavan/async/future/Continuation;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetOnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
        public virtual unsafe void OnContinue (global::AndroidAsync.Future.Continuation continuation, global::AndroidAsync.Callback.ICompletedCallback next)
        {
            // Cached ID for onContinue, whose signature is (Continuation, CompletedCallback)
            // returning void.
            if (id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
                id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "onContinue", "(Lcom/elvavan/async/future/Continuation;Lcom/elvavan/async/callback/CompletedCallback;)V");
            // Two slots in Java parameter order: index 0 is continuation and index 1 is next.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (continuation);
            __args [1] = new JValue (next);
            // Same threshold check as the other methods; the nonvirtual branch runs Continuation's
            // own Java onContinue.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle,  id_onContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onContinue", "(Lcom/elvavan/async/future/Continuation;Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
            // Both managed arguments are kept alive until the void call returns, since only their
            // handles crossed into Java.
            GC.KeepAlive (continuation);
            GC.KeepAlive (next);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to run when a managed subclass overrides Run.
        /// </summary>
        static Delegate cb_run;
#pragma warning restore 0169
        static IntPtr id_run;
        /// <summary>
        /// This delegate takes only jnienv and this, because run has no parameters and no result.
        /// </summary>
        static Delegate GetRunHandler ()
        {
            if (cb_run == null)
                cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
            return cb_run;
        }

        /// <summary>
        /// Bridges a Java run call into the managed virtual Run.
        /// </summary>
        static void n_Run (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Run ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='run' and count(parameter)=0]"
        [Register ("run", "()V", "GetRunHandler")]
        public virtual unsafe void Run ()
        {
            // run takes no arguments, so no argument array is needed, and the ID is cached on
            // first use.
            if (id_run == IntPtr.Zero)
                id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
            // The exact type calls run virtually; a subclass calls Continuation's Java run
            // nonvirtually so its override does not recurse.
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle,  id_run);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "run", "()V"));
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to setCallback routed to a managed override.
        /// </summary>
        static Delegate cb_setCallback_Lcom_elvavan_async_callback_CompletedCallback_;
#pragma warning restore 0169
        static IntPtr id_setCallback_Lcom_elvavan_async_callback_CompletedCallback_;
        /// <summary>
        /// Registered through SetCallback's attribute. The delegate is created once and shared by
        /// every instance.
        /// </summary>
        static Delegate GetSetCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler ()
        {
            if (cb_setCallback_Lcom_elvavan_async_callback_CompletedCallback_ == null)
                cb_setCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCallback_Lcom_elvavan_async_callback_CompletedCallback_);
            return cb_setCallback_Lcom_elvavan_async_callback_CompletedCallback_;
        }

        /// <summary>
        /// Wraps the incoming CompletedCallback without taking ownership and forwards it to the
        /// managed SetCallback.
        /// </summary>
        static void n_SetCallback_Lcom_elvavan_async_callback_CompletedCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidAsync.Callback.ICompletedCallback callback = global::Java.Lang.Object.GetObject<global::AndroidAsync.Callback.ICompletedCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
            __this.SetCallback (callback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.callback.CompletedCallback']]"
        [Register ("setCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V", "GetSetCallback_Lcom_elvavan_async_callback_CompletedCallback_Handler")]
        public virtual unsafe void SetCallback (global::AndroidAsync.Callback.ICompletedCallback callback)
        {
            // Cached ID for setCallback, which takes a CompletedCallback.
            if (id_setCallback_Lcom_elvavan_async_callback_CompletedCallback_ == IntPtr.Zero)
                id_setCallback_Lcom_elvavan_async_callback_CompletedCallback_ = JNIEnv.GetMethodID (class_ref, "setCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (callback);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle,  id_setCallback_Lcom_elvavan_async_callback_CompletedCallback_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCallback", "(Lcom/elvavan/async/callback/CompletedCallback;)V"), __args);
            // Keeps callback reachable until the Java setter has returned.
            GC.KeepAlive (callback);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for the setCancelCallback overload that takes a Cancellable.
        /// </summary>
        static Delegate cb_setCancelCallback_Lcom_elvavan_async_future_Cancellable_;
#pragma warning restore 0169
        static IntPtr id_setCancelCallback_Lcom_elvavan_async_future_Cancellable_;
        /// <summary>
        /// The Cancellable and Runnable overloads share the Java name setCancelCallback, so each
        /// has its own handler, delegate and ID, told apart by JNI signature.
        /// </summary>
        static Delegate GetSetCancelCallback_Lcom_elvavan_async_future_Cancellable_Handler ()
        {
            if (cb_setCancelCallback_Lcom_elvavan_async_future_Cancellable_ == null)
                cb_setCancelCallback_Lcom_elvavan_async_future_Cancellable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelCallback_Lcom_elvavan_async_future_Cancellable_);
            return cb_setCancelCallback_Lcom_elvavan_async_future_Cancellable_;
        }

        /// <summary>
        /// Converts the incoming reference to ICancellable and calls the matching managed overload.
        /// </summary>
        static void n_SetCancelCallback_Lcom_elvavan_async_future_Cancellable_ (IntPtr jnienv, IntPtr native__this, IntPtr native__cancel)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidAsync.Future.ICancellable cancel = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.ICancellable> (native__cancel, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelCallback (cancel);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='setCancelCallback' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.future.Cancellable']]"
        [Register ("setCancelCallback", "(Lcom/elvavan/async/future/Cancellable;)V", "GetSetCancelCallback_Lcom_elvavan_async_future_Cancellable_Handler")]
        public virtual unsafe void SetCancelCallback (global::AndroidAsync.Future.ICancellable cancel)
        {
            // The ID is resolved with the Cancellable signature; the Runnable overload keeps a
            // separate cached ID.
            if (id_setCancelCallback_Lcom_elvavan_async_future_Cancellable_ == IntPtr.Zero)
                id_setCancelCallback_Lcom_elvavan_async_future_Cancellable_ = JNIEnv.GetMethodID (class_ref, "setCancelCallback", "(Lcom/elvavan/async/future/Cancellable;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (cancel);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle,  id_setCancelCallback_Lcom_elvavan_async_future_Cancellable_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelCallback", "(Lcom/elvavan/async/future/Cancellable;)V"), __args);
            // cancel must outlive the JNI call that received only its handle.
            GC.KeepAlive (cancel);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for the setCancelCallback overload that takes a Runnable.
        /// </summary>
        static Delegate cb_setCancelCallback_Ljava_lang_Runnable_;
#pragma warning restore 0169
        static IntPtr id_setCancelCallback_Ljava_lang_Runnable_;
        /// <summary>
        /// Returns the Runnable overload's delegate, built on first request, for the runtime's
        /// native method registration.
        /// </summary>
        static Delegate GetSetCancelCallback_Ljava_lang_Runnable_Handler ()
        {
            if (cb_setCancelCallback_Ljava_lang_Runnable_ == null)
                cb_setCancelCallback_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelCallback_Ljava_lang_Runnable_);
            return cb_setCancelCallback_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// The argument is resolved as IRunnable, so C# overload resolution picks
        /// SetCancelCallback(IRunnable) rather than the Cancellable overload.
        /// </summary>
        static void n_SetCancelCallback_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native__cancelCallback)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.IRunnable cancelCallback = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native__cancelCallback, JniHandleOwnership.DoNotTransfer);
            __this.SetCancelCallback (cancelCallback);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='setCancelCallback' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [Register ("setCancelCallback", "(Ljava/lang/Runnable;)V", "GetSetCancelCallback_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void SetCancelCallback (global::Java.Lang.IRunnable cancelCallback)
        {
            // Cached ID for setCancelCallback with a Runnable parameter, distinct from the
            // Cancellable one.
            if (id_setCancelCallback_Ljava_lang_Runnable_ == IntPtr.Zero)
                id_setCancelCallback_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "setCancelCallback", "(Ljava/lang/Runnable;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (cancelCallback);
            if (GetType () == ThresholdType)
                JNIEnv.CallVoidMethod (Handle,  id_setCancelCallback_Ljava_lang_Runnable_, __args);
            else
                JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelCallback", "(Ljava/lang/Runnable;)V"), __args);
            // Keeps cancelCallback alive until the Java call has returned.
            GC.KeepAlive (cancelCallback);
        }

#pragma warning disable 0169
        /// <summary>
        /// Cached delegate for Java calls to start when a managed subclass overrides Start.
        /// </summary>
        static Delegate cb_start;
#pragma warning restore 0169
        static IntPtr id_start;
        /// <summary>
        /// start takes no arguments and returns an object, so the delegate type has two pointer
        /// inputs and a pointer result.
        /// </summary>
        static Delegate GetStartHandler ()
        {
            if (cb_start == null)
                cb_start = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Start);
            return cb_start;
        }

        /// <summary>
        /// Bridges Java start into managed Start and returns its result as a new local reference.
        /// </summary>
        static IntPtr n_Start (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidAsync.Future.Continuation __this = global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.Start ());
            return __ret;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.future']/class[@name='Continuation']/method[@name='start' and count(parameter)=0]"
        [Register ("start", "()Lcom/elvavan/async/future/Continuation;", "GetStartHandler")]
        public virtual unsafe global::AndroidAsync.Future.Continuation Start ()
        {
            // Cached ID for start, which returns a Continuation.
            if (id_start == IntPtr.Zero)
                id_start = JNIEnv.GetMethodID (class_ref, "start", "()Lcom/elvavan/async/future/Continuation;");
            // The result is wrapped as Continuation with TransferLocalRef. The exact type calls
            // virtually, and a subclass calls Continuation's own Java start.
            if (GetType () == ThresholdType)
                return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallObjectMethod (Handle,  id_start), JniHandleOwnership.TransferLocalRef);
            else
                return global::Java.Lang.Object.GetObject<global::AndroidAsync.Future.Continuation> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()Lcom/elvavan/async/future/Continuation;")), JniHandleOwnership.TransferLocalRef);
        }

    }
}
