// Stand-in for Xamarin.Android's Android.Runtime.JNIEnv: starts a desktop JVM in this process and calls it through the JNI function table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime {

	public static unsafe class JNIEnv {
		struct InitArgs { public int version, count; public IntPtr options; public byte ignore; }

		static readonly object gate = new object ();
		static readonly Dictionary<string, IntPtr> cache = new Dictionary<string, IntPtr> ();
		static IntPtr vm;
		[ThreadStatic] static IntPtr env;

		// The calling thread's JNIEnv*; the JVM starts on first use and each thread is attached on its first call.
		public static IntPtr Handle {
			// Slot 7 of the JavaVM function table is AttachCurrentThreadAsDaemon, so threads
			// attached here never hold the JVM open. The thread that runs Start gets its env
			// straight from JNI_CreateJavaVM instead.
			get {
				if (env != IntPtr.Zero)
					return env;
				lock (gate)
					if (vm == IntPtr.Zero)
						Start ();
				if (env == IntPtr.Zero) {
					IntPtr e;
					if (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) (*(IntPtr**) vm) [7]) (vm, &e, IntPtr.Zero) != 0)
						throw new InvalidOperationException ("AttachCurrentThreadAsDaemon failed");
					env = e;
				}
				return env;
			}
		}

		internal static void SetEnv (IntPtr e) => env = e;

		/// <summary>
		/// Xamarin.Android starts no VM, as the app already runs inside Android's runtime. This
		/// stub loads libjvm.so from JAVA_HOME, or else from two directories above the first java
		/// on PATH once symlinks are resolved (&lt;jdk&gt;/bin/java gives
		/// &lt;jdk&gt;/lib/server/libjvm.so). It puts every jar in the app's base directory on the
		/// class path, plus the system com.android.json jar if present.
		/// </summary>
		static void Start ()
		{
			if (Environment.GetEnvironmentVariable ("DOTNET_EnableAlternateStackCheck") != "1")
				throw new InvalidOperationException ("A JVM runs inside this process: set DOTNET_EnableAlternateStackCheck=1 in the environment, or managed NullReferenceExceptions crash it.");
			var home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			var lib = string.IsNullOrEmpty (home) ? null : Path.Combine (home, "lib/server/libjvm.so");
			if (lib == null || !File.Exists (lib)) {
				var java = (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':').Select (d => Path.Combine (d, "java")).FirstOrDefault (File.Exists)
					?? throw new InvalidOperationException ("No JVM: set JAVA_HOME or put java on PATH");
				java = new FileInfo (java).ResolveLinkTarget (true)?.FullName ?? java;
				lib = Path.Combine (Path.GetDirectoryName (Path.GetDirectoryName (java)), "lib/server/libjvm.so");
			}
			var jars = Directory.GetFiles (AppContext.BaseDirectory, "*.jar").ToList ();
			if (File.Exists ("/usr/share/java/com.android.json.jar"))
				jars.Add ("/usr/share/java/com.android.json.jar");
			// -Xrs reduces the JVM's use of OS signals, which it otherwise shares with the .NET
			// runtime in this process. The option array holds two pointers per option, the string
			// and a null extra-info field, and 0x00010008 below is JNI_VERSION_1_8.
			var opts = new [] { "-Djava.class.path=" + string.Join (":", jars), "-Xrs" };
			var o = stackalloc IntPtr [opts.Length * 2];
			for (int i = 0; i < opts.Length; i++) {
				o [2 * i] = Marshal.StringToCoTaskMemUTF8 (opts [i]);
				o [2 * i + 1] = IntPtr.Zero;
			}
			var create = (delegate* unmanaged<IntPtr*, IntPtr*, InitArgs*, int>) NativeLibrary.GetExport (NativeLibrary.Load (lib), "JNI_CreateJavaVM");
			var args = new InitArgs { version = 0x00010008, count = opts.Length, options = (IntPtr) o };
			IntPtr v, e;
			int rc = create (&v, &e, &args);
			if (rc != 0)
				throw new InvalidOperationException ($"JNI_CreateJavaVM failed ({rc}) with {lib}");
			vm = v;
			env = e;
		}

		static IntPtr F (IntPtr e, int slot) => (*(IntPtr**) e) [slot];
		static IntPtr P (int slot, IntPtr a) { var e = Handle; return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) F (e, slot)) (e, a); }
		static IntPtr P (int slot, IntPtr a, IntPtr b) { var e = Handle; return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) F (e, slot)) (e, a, b); }
		static IntPtr P (int slot, IntPtr a, IntPtr b, IntPtr c) { var e = Handle; return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) F (e, slot)) (e, a, b, c); }
		static IntPtr P (int slot, IntPtr a, IntPtr b, IntPtr c, IntPtr d) { var e = Handle; return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) F (e, slot)) (e, a, b, c, d); }

		// A pending Java exception is cleared and thrown as the managed wrapper of its class.
		static void Check ()
		{
			var e = Handle;
			var x = ((delegate* unmanaged<IntPtr, IntPtr>) F (e, 15)) (e);
			if (x == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) F (e, 17)) (e);
			throw Java.Lang.Object.GetObject<Java.Lang.Throwable> (x, JniHandleOwnership.TransferLocalRef);
		}

		// Slots 36/66/116 + 3*kind are the Call*MethodA, CallNonvirtual*MethodA and CallStatic*MethodA entries.
		static long CL (int slot, IntPtr a, IntPtr b, IntPtr c, JValue* v)
		{
			var e = Handle;
			var r = slot is > 63 and < 94
				? ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, long>) F (e, slot)) (e, a, b, c, v)
				: ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, long>) F (e, slot)) (e, a, b, v);
			Check ();
			return r;
		}

		/// <summary>
		/// Only Object, Boolean, Int and Void calls, their nonvirtual forms, and static Object, Int
		/// and Long calls exist here. Xamarin.Android's JNIEnv covers each primitive return type
		/// for every call kind.
		/// </summary>
		public static IntPtr CallObjectMethod (IntPtr o, IntPtr m, JValue* a) => (IntPtr) CL (36, o, m, IntPtr.Zero, a);
		public static IntPtr CallObjectMethod (IntPtr o, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallObjectMethod (o, m, p); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) => (IntPtr) CL (66, o, c, m, a);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr o, IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallNonvirtualObjectMethod (o, c, m, p); }
		public static IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, JValue* a) => (IntPtr) CL (116, c, m, IntPtr.Zero, a);
		public static IntPtr CallStaticObjectMethod (IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallStaticObjectMethod (c, m, p); }
		public static bool CallBooleanMethod (IntPtr o, IntPtr m, JValue* a) => 0 != (byte) CL (39, o, m, IntPtr.Zero, a);
		public static bool CallBooleanMethod (IntPtr o, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallBooleanMethod (o, m, p); }
		public static bool CallNonvirtualBooleanMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) => 0 != (byte) CL (69, o, c, m, a);
		public static bool CallNonvirtualBooleanMethod (IntPtr o, IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallNonvirtualBooleanMethod (o, c, m, p); }
		public static int CallIntMethod (IntPtr o, IntPtr m, JValue* a) => (int) CL (51, o, m, IntPtr.Zero, a);
		public static int CallIntMethod (IntPtr o, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallIntMethod (o, m, p); }
		public static int CallNonvirtualIntMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) => (int) CL (81, o, c, m, a);
		public static int CallNonvirtualIntMethod (IntPtr o, IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallNonvirtualIntMethod (o, c, m, p); }
		public static int CallStaticIntMethod (IntPtr c, IntPtr m, JValue* a) => (int) CL (131, c, m, IntPtr.Zero, a);
		public static int CallStaticIntMethod (IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallStaticIntMethod (c, m, p); }
		public static long CallStaticLongMethod (IntPtr c, IntPtr m, JValue* a) => CL (134, c, m, IntPtr.Zero, a);
		public static long CallStaticLongMethod (IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) return CallStaticLongMethod (c, m, p); }
		public static void CallVoidMethod (IntPtr o, IntPtr m, JValue* a) => CL (63, o, m, IntPtr.Zero, a);
		public static void CallVoidMethod (IntPtr o, IntPtr m, params JValue [] a) { fixed (JValue* p = a) CallVoidMethod (o, m, p); }
		public static void CallNonvirtualVoidMethod (IntPtr o, IntPtr c, IntPtr m, JValue* a) => CL (93, o, c, m, a);
		public static void CallNonvirtualVoidMethod (IntPtr o, IntPtr c, IntPtr m, params JValue [] a) { fixed (JValue* p = a) CallNonvirtualVoidMethod (o, c, m, p); }

		internal static byte [] U (string s) => Encoding.UTF8.GetBytes (s + "\0");

		public static IntPtr FindClass (string classname)
		{
			IntPtr l;
			fixed (byte* n = U (classname.Replace ('.', '/')))
				l = P (6, (IntPtr) n);
			Check ();
			var g = NewGlobalRef (l);
			DeleteLocalRef (l);
			return g;
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		static IntPtr Id (int slot, IntPtr kls, string name, string signature)
		{
			IntPtr r;
			fixed (byte* n = U (name), s = U (signature))
				r = P (slot, kls, (IntPtr) n, (IntPtr) s);
			Check ();
			return r;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Id (33, kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => Id (113, kls, name, signature);
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) => Id (94, kls, name, signature);
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) => Id (144, kls, name, signature);

		// Cached global class refs and method ids for the stand-in's own calls.
		internal static IntPtr Class (string name)
		{
			lock (cache) {
				if (!cache.TryGetValue (name, out var c))
					cache [name] = c = FindClass (name);
				return c;
			}
		}

		internal static IntPtr Mid (string kls, string name, string signature, bool isStatic = false)
		{
			var k = kls + "." + name + signature;
			lock (cache) {
				if (!cache.TryGetValue (k, out var m))
					cache [k] = m = isStatic ? GetStaticMethodID (Class (kls), name, signature) : GetMethodID (Class (kls), name, signature);
				return m;
			}
		}

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => P (95, jobject, jfieldID);
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => P (145, jclass, jfieldID);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) => P (104, jobject, jfieldID, val);

		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			IntPtr r;
			fixed (char* p = text)
				r = P (163, (IntPtr) p, text.Length);
			Check ();
			return r;
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			var b = new char [(int) P (164, value)];
			fixed (char* p = b)
				P (220, value, 0, b.Length, (IntPtr) p);
			DeleteRef (value, transfer);
			return new string (b);
		}

		public static int GetArrayLength (IntPtr array_ptr) => (int) P (171, array_ptr);

		public static IntPtr NewArray (byte [] array)
		{
			if (array == null)
				return IntPtr.Zero;
			var r = P (176, array.Length);
			Check ();
			CopyArray (array, r);
			return r;
		}

		public static void CopyArray (IntPtr src, byte [] dest)
		{
			fixed (byte* p = dest)
				P (200, src, 0, dest.Length, (IntPtr) p);
			Check ();
		}

		public static void CopyArray (byte [] src, IntPtr dest)
		{
			fixed (byte* p = src)
				P (208, dest, 0, src.Length, (IntPtr) p);
			Check ();
		}

		// Only byte arrays are marshaled here.
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			var r = new byte [GetArrayLength (array_ptr)];
			CopyArray (array_ptr, r);
			DeleteRef (array_ptr, transfer);
			return r;
		}

		internal static IntPtr GetObjectArrayElement (IntPtr array, int index) { var r = P (173, array, index); Check (); return r; }

		public static IntPtr NewGlobalRef (IntPtr jobject) => jobject == IntPtr.Zero ? IntPtr.Zero : P (21, jobject);
		public static void DeleteGlobalRef (IntPtr jobject) { if (jobject != IntPtr.Zero) P (22, jobject); }
		public static void DeleteLocalRef (IntPtr jobject) { if (jobject != IntPtr.Zero) P (23, jobject); }

		public static void DeleteRef (IntPtr handle, JniHandleOwnership transfer)
		{
			if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
				DeleteLocalRef (handle);
			else if ((transfer & JniHandleOwnership.TransferGlobalRef) != 0)
				DeleteGlobalRef (handle);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : P (25, value.Handle);
		public static IntPtr GetObjectClass (IntPtr jobject) => P (31, jobject);
		internal static IntPtr GetSuperclass (IntPtr jclass) => P (10, jclass);
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz) => (byte) P (32, obj, clazz) != 0;
		public static bool IsSameObject (IntPtr ref1, IntPtr ref2) => (byte) P (24, ref1, ref2) != 0;

		internal static string ClassName (IntPtr jclass) =>
			GetString (CallObjectMethod (jclass, Mid ("java/lang/Class", "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			var c = GetObjectClass (jobject);
			try {
				return ClassName (c);
			} finally {
				DeleteLocalRef (c);
			}
		}

		static IntPtr AllocObject (IntPtr jclass) { var r = P (27, jclass); Check (); return r; }

		// Allocates the Java peer of the managed type (its registered class, or its generated callable wrapper); FinishCreateInstance runs <init>.
		// A null argument list means no arguments (the priority settles `null` between JValue [] and JValue*, also outside unsafe code).
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters) => AllocObject (Acw.ClassOf (type, jniCtorSignature));
		[OverloadResolutionPriority (1)]
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] constructorParameters) => AllocObject (Acw.ClassOf (type, jniCtorSignature));
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => AllocObject (jclass);
		[OverloadResolutionPriority (1)]
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => AllocObject (jclass);

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			var c = GetObjectClass (instance);
			try {
				CallNonvirtualVoidMethod (instance, c, GetMethodID (c, "<init>", jniCtorSignature), constructorParameters);
			} finally {
				DeleteLocalRef (c);
			}
		}

		[OverloadResolutionPriority (1)]
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance (instance, jniCtorSignature, p);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);
		[OverloadResolutionPriority (1)]
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] constructorParameters) => CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);

		internal static void Throw (IntPtr throwable) => P (13, throwable);
		internal static void ThrowNew (IntPtr jclass, string message) { fixed (byte* m = U (message ?? "")) P (14, jclass, (IntPtr) m); }
		internal static void RegisterNatives (IntPtr jclass, IntPtr* methods, int count) { P (215, jclass, (IntPtr) methods, count); Check (); }
	}
}
