/*
 * Wraps a Java byte-buffer list so managed code can build one from a byte array and read it back
 * as bytes, as a string or as a remaining count. The constructor creates the Java instance and
 * binds it to this peer. Each reader caches its Java method ID in a static field on first call,
 * then invokes it through JNI on Handle and converts the result to a managed value.
 */
using System;
using Android.Runtime;

namespace AndroidAsync {

	[global::Android.Runtime.Register ("com/elvavan/async/ByteBufferList", DoNotGenerateAcw=true)]
	public sealed class ByteBufferList : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/elvavan/async/ByteBufferList", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ByteBufferList); }
		}

		internal ByteBufferList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_arrayB;
		[Register (".ctor", "([B)V", "")]
		public unsafe ByteBufferList (byte[] buf) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this peer is already bound to a Java object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_buf = JNIEnv.NewArray (buf);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_buf);
				// A managed subclass is instantiated through its own Java type rather than the
				// base class, so the Java object matches the runtime type.
				if (GetType () != typeof (ByteBufferList)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "([B)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "([B)V", __args);
					return;
				}
				if (id_ctor_arrayB == IntPtr.Zero)
					id_ctor_arrayB = JNIEnv.GetMethodID (class_ref, "<init>", "([B)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayB, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayB, __args);
			} finally {
				// Runs whether construction succeeded or threw. The Java array's contents are
				// copied back into buf, so changes made on the Java side become visible, and the
				// local reference is released. A null buf skips both steps.
				if (buf != null) {
					JNIEnv.CopyArray (native_buf, buf);
					JNIEnv.DeleteLocalRef (native_buf);
				}
			}
		}

		static IntPtr id_getAllByteArray;
		[Register ("getAllByteArray", "()[B", "")]
		public unsafe byte[] GetAllByteArray ()
		{
			if (id_getAllByteArray == IntPtr.Zero)
				id_getAllByteArray = JNIEnv.GetMethodID (class_ref, "getAllByteArray", "()[B");
			// TransferLocalRef hands the reference returned by the call to GetArray, which copies
			// the Java array into a new byte[] and releases that reference.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getAllByteArray), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static IntPtr id_readString;
		[Register ("readString", "()Ljava/lang/String;", "")]
		public unsafe string ReadString ()
		{
			if (id_readString == IntPtr.Zero)
				id_readString = JNIEnv.GetMethodID (class_ref, "readString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_readString), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_remaining;
		[Register ("remaining", "()I", "")]
		public unsafe int Remaining ()
		{
			if (id_remaining == IntPtr.Zero)
				id_remaining = JNIEnv.GetMethodID (class_ref, "remaining", "()I");
			return JNIEnv.CallIntMethod (Handle, id_remaining);
		}
	}
}
