using System;
using Android.Runtime;

namespace AndroidAsync.Future {

	[Register ("com/elvavan/async/future/DependentCancellable", "", "AndroidAsync.Future.IDependentCancellableInvoker")]
	public interface IDependentCancellable : global::AndroidAsync.Future.ICancellable
	{
		[Register ("setParent", "(Lcom/elvavan/async/future/Cancellable;)Lcom/elvavan/async/future/DependentCancellable;", "GetSetParent_Lcom_elvavan_async_future_Cancellable_Handler:AndroidAsync.Future.IDependentCancellableInvoker, AndroidAsync")]
		global::AndroidAsync.Future.IDependentCancellable SetParent (global::AndroidAsync.Future.ICancellable parent);
	}
}
