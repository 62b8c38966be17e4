/*
 * Marks a generic Java result callback over T that exposes no members to managed code.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Callback {

	[Register ("com/elvavan/async/callback/ResultCallback", "", "AndroidAsync.Callback.IResultCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IResultCallback : IJavaObject
	{
	}
}
