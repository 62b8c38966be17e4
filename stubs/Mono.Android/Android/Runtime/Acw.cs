// Stand-in for Xamarin.Android's Android Callable Wrappers: for a managed subclass of a bound Java type, a Java class is generated,
// compiled at run time (mono.android.Host, javax.tools) and loaded; its overridden methods call one native method that runs the
// binding's connector named in [Register (name, signature, connector)].
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.Runtime {

	static unsafe class Acw {
		sealed class Entry { public Type Owner; public string Connector; public Delegate Handler; }

		static readonly List<Entry> entries = new List<Entry> ();
		static readonly Dictionary<(Type, string), IntPtr> classes = new Dictionary<(Type, string), IntPtr> ();
		static readonly object gate = new object ();
		static bool natives;
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		static RegisterAttribute Reg (MemberInfo m) => m.GetCustomAttribute<RegisterAttribute> (false);
		static bool Bound (Type t) => Reg (t)?.DoNotGenerateAcw == true;
		internal static bool IsAcw (Type t) => !Bound (t);

		internal static IntPtr ClassOf (Type type, string ctorSignature)
		{
			if (Bound (type))
				return JNIEnv.Class (Reg (type).Name);
			lock (gate) {
				if (classes.TryGetValue ((type, ctorSignature), out var c))
					return c;
				var b = type.BaseType;
				while (!Bound (b))
					b = b.BaseType;
				// Xamarin.Android generates one wrapper class per managed type at build time, with
				// a constructor for each managed constructor. Here each (type, constructor
				// signature) pair gets its own class, whose only constructor passes its arguments
				// to super. The class name is the full name with each character outside A-Za-z0-9_
				// replaced by '_', then the cache size, so the first class made for My.App+Main is
				// mono.acw.My_App_Main_0.
				var name = Regex.Replace (type.FullName, "[^A-Za-z0-9_]", "_") + "_" + classes.Count;
				var ifs = type.GetInterfaces ().Where (i => Reg (i) != null).ToArray ();
				var ps = Params (ctorSignature, out _);
				var src = new StringBuilder ($"package mono.acw;\npublic class {name} extends {J (Reg (b).Name)}");
				if (ifs.Length > 0)
					src.Append (" implements ").AppendJoin (", ", ifs.Select (i => J (Reg (i).Name)));
				src.Append ($" {{\n public {name} ({Decl (ps)}) {{ super ({Args (ps)}); }}\n");
				var seen = new HashSet<string> ();
				var impls = type.GetMethods (All);
				for (var k = b; k != typeof (object); k = k.BaseType)
					foreach (var m in k.GetMethods (All | BindingFlags.DeclaredOnly))
						if (m.IsVirtual && Reg (m) is RegisterAttribute r && !string.IsNullOrEmpty (r.Connector)) {
							var root = m.GetBaseDefinition ().MethodHandle;
							var impl = impls.FirstOrDefault (x => x.GetBaseDefinition ().MethodHandle == root);
							if (impl != null && !Bound (impl.DeclaringType))
								Emit (src, seen, r, k);
						}
				foreach (var i in ifs) {
					var map = type.GetInterfaceMap (i);
					for (int j = 0; j < map.InterfaceMethods.Length; j++)
						if (Reg (map.InterfaceMethods [j]) is RegisterAttribute r && !string.IsNullOrEmpty (r.Connector) && !Bound (map.TargetMethods [j].DeclaringType))
							Emit (src, seen, r, i);
				}
				src.Append ("}\n");
				var host = JNIEnv.Class ("mono/android/Host");
				// Host.n_call is bound to Call once per process, and every generated method passes
				// its entries index through it. Xamarin.Android wrappers instead declare a
				// separate native n_ method for each overridden method.
				if (!natives) {
					var nm = stackalloc IntPtr [3];
					fixed (byte* n = JNIEnv.U ("n_call"), s = JNIEnv.U ("(Ljava/lang/Object;I[Ljava/lang/Object;)Ljava/lang/Object;")) {
						nm [0] = (IntPtr) n;
						nm [1] = (IntPtr) s;
						nm [2] = (IntPtr) (delegate* unmanaged<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr>) &Call;
						JNIEnv.RegisterNatives (host, nm, 1);
					}
					natives = true;
				}
				IntPtr jn = JNIEnv.NewString ("mono.acw." + name), js = JNIEnv.NewString (src.ToString ());
				try {
					var l = JNIEnv.CallStaticObjectMethod (host, JNIEnv.Mid ("mono/android/Host", "compile", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Class;", true), new JValue (jn), new JValue (js));
					classes [(type, ctorSignature)] = c = JNIEnv.NewGlobalRef (l);
					JNIEnv.DeleteLocalRef (l);
				} finally {
					JNIEnv.DeleteLocalRef (jn);
					JNIEnv.DeleteLocalRef (js);
				}
				return c;
			}
		}

		static void Emit (StringBuilder src, HashSet<string> seen, RegisterAttribute r, Type owner)
		{
			if (!seen.Add (r.Name + r.Signature))
				return;
			var ps = Params (r.Signature, out var ret);
			int index;
			lock (entries) {
				index = entries.Count;
				entries.Add (new Entry { Owner = owner, Connector = r.Connector });
			}
			var call = $"mono.android.Host.n_call (this, {index}, new java.lang.Object [] {{ {Args (ps)} }})";
			src.Append ($" public {ret} {r.Name} ({Decl (ps)}) {{ ").Append (ret == "void" ? call + ";" : $"return ({Box (ret)}) {call};").Append (" }\n");
		}

		static List<string> Params (string sig, out string ret)
		{
			var l = new List<string> ();
			int i = 1;
			while (sig [i] != ')')
				l.Add (JType (sig, ref i));
			i++;
			ret = JType (sig, ref i);
			return l;
		}

		static string JType (string s, ref int i)
		{
			int dims = 0;
			while (s [i] == '[') {
				dims++;
				i++;
			}
			string t;
			if (s [i] == 'L') {
				int e = s.IndexOf (';', i);
				t = J (s.Substring (i + 1, e - i - 1));
				i = e + 1;
			} else
				t = s [i++] switch { 'Z' => "boolean", 'B' => "byte", 'C' => "char", 'S' => "short", 'I' => "int", 'J' => "long", 'F' => "float", 'D' => "double", _ => "void" };
			return t + string.Concat (Enumerable.Repeat ("[]", dims));
		}

		static string J (string jniName) => jniName.Replace ('/', '.').Replace ('$', '.');
		static string Decl (List<string> ps) => string.Join (", ", ps.Select ((p, i) => p + " p" + i));
		static string Args (List<string> ps) => string.Join (", ", ps.Select ((p, i) => "p" + i));
		static string Box (string t) => t switch {
			"boolean" => "Boolean", "byte" => "Byte", "char" => "Character", "short" => "Short",
			"int" => "Integer", "long" => "Long", "float" => "Float", "double" => "Double", _ => t };

		static Delegate Handler (Entry e)
		{
			var p = e.Connector.Split (':', 2);
			var owner = p.Length > 1 ? Type.GetType (p [1], true) : e.Owner;
			return (Delegate) owner.GetMethod (p [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
		}

		// Host.n_call (self, index, args): runs the connector's delegate with (jnienv, self, args…); boxes a primitive result.
		[UnmanagedCallersOnly]
		static IntPtr Call (IntPtr env, IntPtr klass, IntPtr self, int index, IntPtr args)
		{
			JNIEnv.SetEnv (env);
			try {
				Entry e;
				lock (entries)
					e = entries [index];
				var d = e.Handler ??= Handler (e);
				var invoke = d.GetType ().GetMethod ("Invoke");
				var ps = invoke.GetParameters ();
				var a = new object [ps.Length];
				a [0] = env;
				a [1] = self;
				var locals = new List<IntPtr> ();
				for (int i = 2; i < ps.Length; i++) {
					var o = JNIEnv.GetObjectArrayElement (args, i - 2);
					var pt = ps [i].ParameterType;
					if (pt == typeof (IntPtr)) {
						a [i] = o;
						locals.Add (o);
						continue;
					}
					long v = JNIEnv.CallStaticLongMethod (JNIEnv.Class ("mono/android/Host"), JNIEnv.Mid ("mono/android/Host", "bits", "(Ljava/lang/Object;)J", true), new JValue (o));
					JNIEnv.DeleteLocalRef (o);
					a [i] = pt == typeof (bool) ? v != 0 : pt == typeof (float) ? BitConverter.Int32BitsToSingle ((int) v) : pt == typeof (double) ? BitConverter.Int64BitsToDouble (v) : Convert.ChangeType (v, pt);
				}
				object r;
				try {
					r = d.DynamicInvoke (a);
				} finally {
					foreach (var l in locals)
						JNIEnv.DeleteLocalRef (l);
				}
				var rt = invoke.ReturnType;
				if (rt == typeof (void))
					return IntPtr.Zero;
				if (rt == typeof (IntPtr))
					return (IntPtr) r;
				long bits = r switch { bool z => z ? 1 : 0, float f => BitConverter.SingleToInt32Bits (f), double g => BitConverter.DoubleToInt64Bits (g), _ => Convert.ToInt64 (r) };
				char code = Type.GetTypeCode (rt) switch {
					TypeCode.Boolean => 'Z', TypeCode.SByte => 'B', TypeCode.Char => 'C', TypeCode.Int16 => 'S',
					TypeCode.Int32 => 'I', TypeCode.Single => 'F', TypeCode.Double => 'D', _ => 'J' };
				return JNIEnv.CallStaticObjectMethod (JNIEnv.Class ("mono/android/Host"), JNIEnv.Mid ("mono/android/Host", "box", "(JC)Ljava/lang/Object;", true), new JValue (bits), new JValue (code));
			} catch (Exception x) {
				while (x is TargetInvocationException && x.InnerException != null)
					x = x.InnerException;
				if (x is Java.Lang.Throwable t && t.Handle != IntPtr.Zero)
					JNIEnv.Throw (t.Handle);
				else
					JNIEnv.ThrowNew (JNIEnv.Class ("java/lang/RuntimeException"), x.Message);
				return IntPtr.Zero;
			}
		}
	}
}
