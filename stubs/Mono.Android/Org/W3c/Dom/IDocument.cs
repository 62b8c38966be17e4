// Stand-in for Xamarin.Android's binding of org.w3c.dom.Document (a type the bindings name; no members are called) and its Invoker.
using System;
using Android.Runtime;

namespace Org.W3c.Dom {

	[Register ("org/w3c/dom/Document", "", "Org.W3c.Dom.IDocumentInvoker")]
	public interface IDocument : IJavaObject {
	}

	[Register ("org/w3c/dom/Document", DoNotGenerateAcw = true)]
	internal class IDocumentInvoker : Java.Lang.Object, IDocument {
		public IDocumentInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
