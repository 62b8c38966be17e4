// Stand-in for Xamarin.Android's Java.Interop helpers: JavaCast and the JavaTypeParameters attribute.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {

	public static class JavaObjectExtensions {
		// The same object if it already is a TResult, else a TResult (or its Invoker) over the same Java object,
		// which must be an instance of the Java type that TResult is registered for.
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null || instance is TResult)
				return instance as TResult;
			var name = typeof (TResult).GetCustomAttribute<RegisterAttribute> (false)?.Name;
			if (name != null && !JNIEnv.IsInstanceOf (instance.Handle, JNIEnv.Class (name)))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (instance.Handle)}' to type '{name.Replace ('/', '.')}'.");
			return Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
		}
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string [] typeParameters) => TypeParameters = typeParameters;
		public string [] TypeParameters { get; }
	}
}
