// Stand-in for Xamarin.Android's binding of java.net.DatagramSocket: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Net {

	[global::Android.Runtime.Register ("java/net/DatagramSocket", DoNotGenerateAcw=true)]
	public class DatagramSocket : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/DatagramSocket", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DatagramSocket); }
		}

		protected DatagramSocket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_net_SocketAddress_;
		/// <summary>
		/// Always creates a plain java.net.DatagramSocket, and each method here makes a virtual
		/// Java call; for a managed subclass, Xamarin.Android's binding creates that subclass's
		/// Java peer instead and calls the Java methods non-virtually.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Ljava/net/SocketAddress;)V", "")]
		public unsafe DatagramSocket (global::Java.Net.SocketAddress bindaddr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

		static IntPtr id_setBroadcast_Z;
		/// <summary>
		/// Set-only here; Xamarin.Android's Broadcast, ReuseAddress and SoTimeout also have getters
		/// bound to getBroadcast, getReuseAddress and getSoTimeout.
		/// </summary>
		public unsafe bool Broadcast {
			[global::Android.Runtime.Register ("setBroadcast", "(Z)V", "")]
			set {
				if (id_setBroadcast_Z == IntPtr.Zero)
					id_setBroadcast_Z = JNIEnv.GetMethodID (class_ref, "setBroadcast", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setBroadcast_Z, __args);
			}
		}

		static IntPtr id_setReuseAddress_Z;
		public unsafe bool ReuseAddress {
			[global::Android.Runtime.Register ("setReuseAddress", "(Z)V", "")]
			set {
				if (id_setReuseAddress_Z == IntPtr.Zero)
					id_setReuseAddress_Z = JNIEnv.GetMethodID (class_ref, "setReuseAddress", "(Z)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setReuseAddress_Z, __args);
			}
		}

		static IntPtr id_setSoTimeout_I;
		public unsafe int SoTimeout {
			[global::Android.Runtime.Register ("setSoTimeout", "(I)V", "")]
			set {
				if (id_setSoTimeout_I == IntPtr.Zero)
					id_setSoTimeout_I = JNIEnv.GetMethodID (class_ref, "setSoTimeout", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSoTimeout_I, __args);
			}
		}

		static IntPtr id_bind_Ljava_net_SocketAddress_;
		[global::Android.Runtime.Register ("bind", "(Ljava/net/SocketAddress;)V", "")]
		public unsafe void Bind (global::Java.Net.SocketAddress addr)
		{
			if (id_bind_Ljava_net_SocketAddress_ == IntPtr.Zero)
				id_bind_Ljava_net_SocketAddress_ = JNIEnv.GetMethodID (class_ref, "bind", "(Ljava/net/SocketAddress;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (addr);
			JNIEnv.CallVoidMethod (Handle, id_bind_Ljava_net_SocketAddress_, __args);
			GC.KeepAlive (addr);
		}

		static IntPtr id_send_Ljava_net_DatagramPacket_;
		[global::Android.Runtime.Register ("send", "(Ljava/net/DatagramPacket;)V", "")]
		public unsafe void Send (global::Java.Net.DatagramPacket p)
		{
			if (id_send_Ljava_net_DatagramPacket_ == IntPtr.Zero)
				id_send_Ljava_net_DatagramPacket_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/net/DatagramPacket;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p);
			JNIEnv.CallVoidMethod (Handle, id_send_Ljava_net_DatagramPacket_, __args);
			GC.KeepAlive (p);
		}

		static IntPtr id_receive_Ljava_net_DatagramPacket_;
		[global::Android.Runtime.Register ("receive", "(Ljava/net/DatagramPacket;)V", "")]
		public unsafe void Receive (global::Java.Net.DatagramPacket p)
		{
			if (id_receive_Ljava_net_DatagramPacket_ == IntPtr.Zero)
				id_receive_Ljava_net_DatagramPacket_ = JNIEnv.GetMethodID (class_ref, "receive", "(Ljava/net/DatagramPacket;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p);
			JNIEnv.CallVoidMethod (Handle, id_receive_Ljava_net_DatagramPacket_, __args);
			GC.KeepAlive (p);
		}

		static IntPtr id_disconnect;
		[global::Android.Runtime.Register ("disconnect", "()V", "")]
		public void Disconnect ()
		{
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			JNIEnv.CallVoidMethod (Handle, id_disconnect);
		}

		static IntPtr id_close;
		[global::Android.Runtime.Register ("close", "()V", "")]
		public void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod (Handle, id_close);
		}
	}
}
