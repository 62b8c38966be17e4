// Stand-in for Xamarin.Android's Java.Lang.Object: the managed peer of a Java object, with the peer lookup the bindings call.
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IDisposable {
		static IntPtr java_class_handle;
		IntPtr handle;

		// A managed subclass gets its own Java peer (a generated callable wrapper).
		public Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		~Object ()
		{
			Dispose (false);
			Peers.Release (this, ref handle);
		}

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object", ref java_class_handle);

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => handle = Peers.Set (this, value, transfer);

		public void Dispose ()
		{
			Dispose (true);
			Peers.Release (this, ref handle);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			(T) Peers.Get (handle, transfer, typeof (T));

		/// <summary>
		/// jnienv goes unused here; Xamarin.Android's overload first checks it with
		/// JNIEnv.CheckHandle.
		/// </summary>
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
			GetObject<T> (handle, transfer);

		public override string ToString () => handle == IntPtr.Zero ? base.ToString () :
			JNIEnv.GetString (JNIEnv.CallObjectMethod (handle, JNIEnv.Mid ("java/lang/Object", "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
	}
}
