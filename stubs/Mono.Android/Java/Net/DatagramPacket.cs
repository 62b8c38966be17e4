// Stand-in for Xamarin.Android's binding of java.net.DatagramPacket: the JDK class through JNI.
using System;
using Android.Runtime;

namespace Java.Net {

	[global::Android.Runtime.Register ("java/net/DatagramPacket", DoNotGenerateAcw=true)]
	public sealed class DatagramPacket : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("java/net/DatagramPacket", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DatagramPacket); }
		}

		internal DatagramPacket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// The Java packet keeps its own copy of buf: received data is read back with GetData.
		unsafe void Create (string sig, ref IntPtr id, byte[] buf, int length, SocketAddress address)
		{
			IntPtr native_buf = JNIEnv.NewArray (buf);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_buf);
				__args [1] = new JValue (length);
				__args [2] = new JValue (address);
				if (id == IntPtr.Zero)
					id = JNIEnv.GetMethodID (class_ref, "<init>", sig);
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_buf);
				GC.KeepAlive (address);
			}
		}

		static IntPtr id_ctor_arrayBI;
		[global::Android.Runtime.Register (".ctor", "([BI)V", "")]
		public DatagramPacket (byte[] buf, int length) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle == IntPtr.Zero)
				Create ("([BI)V", ref id_ctor_arrayBI, buf, length, null);
		}

		static IntPtr id_ctor_arrayBILjava_net_SocketAddress_;
		[global::Android.Runtime.Register (".ctor", "([BILjava/net/SocketAddress;)V", "")]
		public DatagramPacket (byte[] buf, int length, global::Java.Net.SocketAddress address) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle == IntPtr.Zero)
				Create ("([BILjava/net/SocketAddress;)V", ref id_ctor_arrayBILjava_net_SocketAddress_, buf, length, address);
		}

		static IntPtr id_getData;
		[global::Android.Runtime.Register ("getData", "()[B", "")]
		public byte[] GetData ()
		{
			if (id_getData == IntPtr.Zero)
				id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()[B");
			IntPtr __ret = JNIEnv.CallObjectMethod (Handle, id_getData);
			try {
				byte[] data = new byte [JNIEnv.GetArrayLength (__ret)];
				JNIEnv.CopyArray (__ret, data);
				return data;
			} finally {
				JNIEnv.DeleteLocalRef (__ret);
			}
		}

		static IntPtr id_getOffset;
		public int Offset {
			[global::Android.Runtime.Register ("getOffset", "()I", "")]
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getOffset);
			}
		}

		static IntPtr id_getLength;
		/// <summary>
		/// Length can only be read in this stub, while Xamarin.Android's binding can also set it
		/// through setLength.
		/// </summary>
		public int Length {
			[global::Android.Runtime.Register ("getLength", "()I", "")]
			get {
				if (id_getLength == IntPtr.Zero)
					id_getLength = JNIEnv.GetMethodID (class_ref, "getLength", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getLength);
			}
		}
	}
}
