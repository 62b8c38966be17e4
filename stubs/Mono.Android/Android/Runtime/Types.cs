// Stand-in for Xamarin.Android's small runtime types: JValue, JniHandleOwnership, RegisterAttribute, IJavaObject, JNINativeWrapper, ResourceIdManager, JavaCast, Java.Interop.TypeManager.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	// A JNI jvalue: eight bytes holding one Java argument.
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] char c;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		/// <summary>
		/// Constructors exist here only for bool, char, int, long, IntPtr and IJavaObject;
		/// Xamarin.Android's JValue also takes sbyte, short, float and double.
		/// </summary>
		public JValue (bool value) { this = default; z = (byte) (value ? 1 : 0); }
		public JValue (char value) { this = default; c = value; }
		public JValue (int value) { this = default; i = value; }
		public JValue (long value) { this = default; j = value; }
		public JValue (IntPtr value) { this = default; l = value; }
		public JValue (IJavaObject value) : this (value == null ? IntPtr.Zero : value.Handle) { }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 0x10,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged; Xamarin.Android's version wraps it so that a managed
		/// exception thrown from a Java callback is passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class ResourceIdManager {
		public static void UpdateIdValues () { }
	}

	public static class Extensions {
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject =>
			Java.Interop.JavaObjectExtensions.JavaCast<TResult> (instance);
	}
}

namespace Java.Interop {

	// Java package → lookup of managed binding types, filled by a binding's __TypeRegistrations.RegisterPackages.
	public static class TypeManager {
		static readonly List<(string, Converter<string, Type>)> packages = new List<(string, Converter<string, Type>)> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add ((packages [i], lookups [i]));
		}

		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			var p = javaType + ":";
			foreach (var m in mappings)
				if (m.StartsWith (p, StringComparison.Ordinal))
					return m.Substring (p.Length);
			return null;
		}

		internal static Type Lookup (string javaType)
		{
			var pkg = javaType.Substring (0, Math.Max (0, javaType.LastIndexOf ('/')));
			(string, Converter<string, Type>) [] all;
			lock (packages)
				all = packages.ToArray ();
			foreach (var (p, f) in all)
				if (p == pkg && f (javaType) is Type t)
					return t;
			return null;
		}
	}
}
