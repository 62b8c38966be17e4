// Stand-in for Xamarin.Android's binding of java.io.InputStream: read and close through JNI, with connectors for managed subclasses.
using System;
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/InputStream", DoNotGenerateAcw = true)]
	public class InputStream : Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("java/io/InputStream", ref java_class_handle);

		protected override IntPtr ThresholdClass => class_ref;

		protected override Type ThresholdType => typeof (InputStream);

		protected InputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public InputStream ()
		{
		}

		static Delegate cb_read;
		static Delegate GetReadHandler () => cb_read ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Read);
		static int n_Read (IntPtr jnienv, IntPtr native__this) =>
			GetObject<InputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Read ();

		/// <summary>
		/// Always makes a virtual Java call, as do the other read and close here; when the instance
		/// is a managed subclass, Xamarin.Android's binding calls the Java method non-virtually on
		/// the Java class.
		/// </summary>
		[Register ("read", "()I", "GetReadHandler")]
		public virtual int Read () => JNIEnv.CallIntMethod (Handle, JNIEnv.Mid ("java/io/InputStream", "read", "()I"));

		static Delegate cb_read_arrayBII;
		static Delegate GetRead_arrayBIIHandler () => cb_read_arrayBII ??= JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, int>) n_Read_arrayBII);
		static int n_Read_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_b, int off, int len)
		{
			var b = (byte []) JNIEnv.GetArray (native_b, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int r = GetObject<InputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Read (b, off, len);
			JNIEnv.CopyArray (b, native_b);
			return r;
		}

		[Register ("read", "([BII)I", "GetRead_arrayBIIHandler")]
		public virtual int Read (byte [] b, int off, int len)
		{
			IntPtr native_b = JNIEnv.NewArray (b);
			try {
				return JNIEnv.CallIntMethod (Handle, JNIEnv.Mid ("java/io/InputStream", "read", "([BII)I"), new JValue (native_b), new JValue (off), new JValue (len));
			} finally {
				JNIEnv.CopyArray (native_b, b);
				JNIEnv.DeleteLocalRef (native_b);
			}
		}

		static Delegate cb_close;
		static Delegate GetCloseHandler () => cb_close ??= JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
		static void n_Close (IntPtr jnienv, IntPtr native__this) =>
			GetObject<InputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Close ();

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close () => JNIEnv.CallVoidMethod (Handle, JNIEnv.Mid ("java/io/InputStream", "close", "()V"));
	}
}
