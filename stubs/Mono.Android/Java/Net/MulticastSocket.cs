// Stand-in for Xamarin.Android's binding of java.net.MulticastSocket: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Net {

	/// <summary>
	/// Binds only the SocketAddress constructor and JoinGroup(InetAddress); Xamarin.Android's class
	/// also binds the other constructors, LeaveGroup, the network-interface overloads and
	/// properties such as TimeToLive.
	/// </summary>
	[global::Android.Runtime.Register ("java/net/MulticastSocket", DoNotGenerateAcw=true)]
	public class MulticastSocket : global::Java.Net.DatagramSocket {
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/MulticastSocket", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MulticastSocket); }
		}

		protected MulticastSocket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_net_SocketAddress_;
		[global::Android.Runtime.Register (".ctor", "(Ljava/net/SocketAddress;)V", "")]
		public unsafe MulticastSocket (global::Java.Net.SocketAddress bindaddr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bindaddr);
			if (id_ctor_Ljava_net_SocketAddress_ == IntPtr.Zero)
				id_ctor_Ljava_net_SocketAddress_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/net/SocketAddress;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_net_SocketAddress_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_net_SocketAddress_, __args);
			GC.KeepAlive (bindaddr);
		}

		static IntPtr id_joinGroup_Ljava_net_InetAddress_;
		[global::Android.Runtime.Register ("joinGroup", "(Ljava/net/InetAddress;)V", "")]
		public unsafe void JoinGroup (global::Java.Net.InetAddress mcastaddr)
		{
			if (id_joinGroup_Ljava_net_InetAddress_ == IntPtr.Zero)
				id_joinGroup_Ljava_net_InetAddress_ = JNIEnv.GetMethodID (class_ref, "joinGroup", "(Ljava/net/InetAddress;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (mcastaddr);
			JNIEnv.CallVoidMethod (Handle, id_joinGroup_Ljava_net_InetAddress_, __args);
			GC.KeepAlive (mcastaddr);
		}
	}
}
