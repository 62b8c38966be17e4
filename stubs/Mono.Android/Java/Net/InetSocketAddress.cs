// Stand-in for Xamarin.Android's binding of java.net.InetSocketAddress: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Net {

	/// <summary>
	/// Binds only the (int) and (InetAddress, int) constructors; Xamarin.Android's class also binds
	/// the hostname constructor, CreateUnresolved and properties such as Port, Address and
	/// HostName.
	/// </summary>
	[global::Android.Runtime.Register ("java/net/InetSocketAddress", DoNotGenerateAcw=true)]
	public class InetSocketAddress : global::Java.Net.SocketAddress {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/InetSocketAddress", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InetSocketAddress); }
		}

		protected InetSocketAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_I;
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe InetSocketAddress (int port) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (port);
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		static IntPtr id_ctor_Ljava_net_InetAddress_I;
		[global::Android.Runtime.Register (".ctor", "(Ljava/net/InetAddress;I)V", "")]
		public unsafe InetSocketAddress (global::Java.Net.InetAddress addr, int port) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (addr);
			__args [1] = new JValue (port);
			if (id_ctor_Ljava_net_InetAddress_I == IntPtr.Zero)
				id_ctor_Ljava_net_InetAddress_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/net/InetAddress;I)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_net_InetAddress_I, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_net_InetAddress_I, __args);
			GC.KeepAlive (addr);
		}
	}
}
