using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	[Register ("com/elvavan/async/future/DependentFuture", "", "AndroidAsync.Future.IDependentFutureInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IDependentFuture : global::AndroidAsync.Future.IFuture, global::AndroidAsync.Future.IDependentCancellable
	{
	}
}
