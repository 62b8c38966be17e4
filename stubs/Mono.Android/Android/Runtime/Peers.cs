// Stand-in for Xamarin.Android's peer table and type map: the managed peer of each Java object, and the managed type that wraps a Java class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Android.Runtime {

	static class Peers {
		// identityHashCode → peers: callable-wrapper objects are held strongly (Java may call them), plain wrappers weakly.
		static readonly Dictionary<int, List<object>> map = new Dictionary<int, List<object>> ();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
		static readonly Queue<Assembly> pending = new Queue<Assembly> ();
		static bool hooked;
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		static int Hash (IntPtr h) =>
			JNIEnv.CallStaticIntMethod (JNIEnv.Class ("java/lang/System"), JNIEnv.Mid ("java/lang/System", "identityHashCode", "(Ljava/lang/Object;)I", true), new JValue (h));

		// Takes the reference as told by transfer, registers the peer, returns its global ref.
		internal static IntPtr Set (IJavaObject peer, IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return IntPtr.Zero;
			var h = (transfer & JniHandleOwnership.TransferGlobalRef) != 0 ? value : JNIEnv.NewGlobalRef (value);
			if ((transfer & JniHandleOwnership.TransferLocalRef) != 0)
				JNIEnv.DeleteLocalRef (value);
			if ((transfer & JniHandleOwnership.DoNotRegister) == 0) {
				var k = Hash (h);
				object e = Acw.IsAcw (peer.GetType ()) ? peer : new WeakReference<IJavaObject> (peer);
				lock (map) {
					if (!map.TryGetValue (k, out var l))
						map [k] = l = new List<object> ();
					l.Add (e);
				}
			}
			return h;
		}

		internal static void Release (IJavaObject peer, ref IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			var k = Hash (handle);
			lock (map)
				if (map.TryGetValue (k, out var l))
					l.RemoveAll (e => e == peer || e is WeakReference<IJavaObject> w && (!w.TryGetTarget (out var p) || p == peer));
			JNIEnv.DeleteGlobalRef (handle);
			handle = IntPtr.Zero;
		}

		internal static IJavaObject Find (IntPtr handle, Type type)
		{
			var k = Hash (handle);
			lock (map) {
				if (!map.TryGetValue (k, out var l))
					return null;
				foreach (var e in l) {
					var p = e as IJavaObject;
					if (p == null)
						((WeakReference<IJavaObject>) e).TryGetTarget (out p);
					if (p != null && type.IsInstanceOfType (p) && JNIEnv.IsSameObject (p.Handle, handle))
						return p;
				}
			}
			return null;
		}

		// The existing peer, else a new wrapper of the most derived managed type known for the Java class.
		internal static IJavaObject Get (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var p = Find (handle, type);
			if (p != null) {
				JNIEnv.DeleteRef (handle, transfer);
				return p;
			}
			var t = Concrete (Pick (handle, type))
				?? throw new InvalidCastException ($"No managed type wraps {JNIEnv.GetClassNameFromInstance (handle)} as {type}");
			try {
				return (IJavaObject) Activator.CreateInstance (t, Any & ~BindingFlags.Static, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		static Type Pick (IntPtr handle, Type type)
		{
			for (var c = JNIEnv.GetObjectClass (handle); c != IntPtr.Zero; ) {
				var t = Lookup (JNIEnv.ClassName (c).Replace ('.', '/'));
				var s = JNIEnv.GetSuperclass (c);
				JNIEnv.DeleteLocalRef (c);
				c = s;
				if (t != null && type.IsAssignableFrom (t)) {
					JNIEnv.DeleteLocalRef (c);
					return t;
				}
			}
			return type;
		}

		// Interfaces and abstract classes are wrapped by their Invoker.
		static Type Concrete (Type t)
		{
			if (t.IsInterface) {
				var n = t.GetCustomAttribute<RegisterAttribute> (false)?.Connector;
				return string.IsNullOrEmpty (n) ? null : t.Assembly.GetType (n) ?? Type.GetType (n);
			}
			return t.IsAbstract ? t.Assembly.GetType (t.FullName + "Invoker") : t;
		}

		/// <summary>
		/// Xamarin.Android maps Java class names to managed types through a type map built at
		/// compile time. Here the map is filled by reflection on first lookup, and assemblies
		/// loaded afterwards are queued by the AssemblyLoad handler and scanned on the next lookup
		/// before the name is matched.
		/// </summary>
		static Type Lookup (string javaName)
		{
			lock (types) {
				if (!hooked) {
					hooked = true;
					AppDomain.CurrentDomain.AssemblyLoad += (s, e) => { lock (pending) pending.Enqueue (e.LoadedAssembly); };
					foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
						lock (pending)
							pending.Enqueue (a);
				}
				while (true) {
					Assembly a;
					lock (pending) {
						if (pending.Count == 0)
							break;
						a = pending.Dequeue ();
					}
					Scan (a);
				}
				if (types.TryGetValue (javaName, out var t))
					return t;
			}
			return Java.Interop.TypeManager.Lookup (javaName);
		}

		// Mono.Android's own bound classes ([Register (…, DoNotGenerateAcw=true)]) and interfaces; classes win over interfaces.
		// A binding assembly registers its classes itself through its __TypeRegistrations.
		static void Scan (Assembly a)
		{
			if (!scanned.Add (a))
				return;
			if (a != typeof (Peers).Assembly) {
				if (a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android"))
					a.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", Any)?.Invoke (null, null);
				return;
			}
			foreach (var t in a.GetTypes ()) {
				var r = t.GetCustomAttribute<RegisterAttribute> (false);
				if (r != null && (r.DoNotGenerateAcw || t.IsInterface) && (!types.TryGetValue (r.Name, out var o) || o.IsInterface && !t.IsInterface))
					types [r.Name] = t;
			}
		}
	}
}
