// Stand-in for Xamarin.Android's Java.Interop helpers: JavaCast and the JavaTypeParameters attribute.
using System;
using Android.Runtime;

namespace Java.Interop {

	public static class JavaObjectExtensions {
		// The same object if it already is a TResult, else a TResult (or its Invoker) over the same Java object.
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject =>
			instance == null ? null : instance as TResult ?? Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string [] typeParameters) => TypeParameters = typeParameters;
		public string [] TypeParameters { get; }
	}
}
