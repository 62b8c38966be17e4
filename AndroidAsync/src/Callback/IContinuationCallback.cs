/*
 * Declares the managed side of a Java continuation callback whose onContinue receives a
 * continuation and the completion callback to run next. The register attributes link the interface
 * and its method to an invoker type and a handler for Java implementations.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Callback {

	[Register ("com/elvavan/async/callback/ContinuationCallback", "", "AndroidAsync.Callback.IContinuationCallbackInvoker")]
	public interface IContinuationCallback : IJavaObject
	{
		[Register ("onContinue", "(Lcom/elvavan/async/future/Continuation;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetOnContinue_Lcom_elvavan_async_future_Continuation_Lcom_elvavan_async_callback_CompletedCallback_Handler:AndroidAsync.Callback.IContinuationCallbackInvoker, AndroidAsync")]
		void OnContinue (global::AndroidAsync.Future.Continuation continuation, global::AndroidAsync.Callback.ICompletedCallback next);
	}
}
