// Stand-in for Xamarin.Android's binding of java.lang.reflect.Type (no members are called) and its Invoker.
using System;
using Android.Runtime;

namespace Java.Lang.Reflect {

	[Register ("java/lang/reflect/Type", "", "Java.Lang.Reflect.ITypeInvoker")]
	public interface IType : IJavaObject {
	}

	[Register ("java/lang/reflect/Type", DoNotGenerateAcw = true)]
	internal class ITypeInvoker : Java.Lang.Object, IType {
		public ITypeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
