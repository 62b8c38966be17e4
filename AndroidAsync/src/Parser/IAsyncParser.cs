/*
 * Binds a Java parser that moves values to and from byte streams. Parse reads from a data emitter
 * and returns a future for the result, and Write sends a value to a data sink and then signals a
 * completion callback. The Java type parameter T is kept only in the JavaTypeParameters attribute,
 * so on the managed side both the future's result and Write's value are plain Java objects.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Parser
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.parser']/interface[@name='AsyncParser']"
	[Register ("com/elvavan/async/parser/AsyncParser", "", "AndroidAsync.Parser.IAsyncParserInvoker")]
	[global::Java.Interop.JavaTypeParameters (new [] { "T" })]
	public interface IAsyncParser : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.parser']/interface[@name='AsyncParser']/method[@name='getType' and count(parameter)=0]"
		global::Java.Lang.Reflect.IType Type {
			// Type reports the parsed value's type as a java.lang.reflect.Type. It is the only
			// typed description of T available here, because the managed interface is not generic.
			[Register ("getType", "()Ljava/lang/reflect/Type;", "GetGetTypeHandler:AndroidAsync.Parser.IAsyncParserInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.parser']/interface[@name='AsyncParser']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='com.elvavan.async.DataEmitter']]"
		[Register ("parse", "(Lcom/elvavan/async/DataEmitter;)Lcom/elvavan/async/future/Future;", "GetParse_Lcom_elvavan_async_DataEmitter_Handler:AndroidAsync.Parser.IAsyncParserInvoker, AndroidAsync")]
		global::AndroidAsync.Future.IFuture Parse (global::AndroidAsync.IDataEmitter emitter);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.parser']/interface[@name='AsyncParser']/method[@name='write' and count(parameter)=3 and parameter[1][@type='com.elvavan.async.DataSink'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='com.elvavan.async.callback.CompletedCallback']]"
		[Register ("write", "(Lcom/elvavan/async/DataSink;Ljava/lang/Object;Lcom/elvavan/async/callback/CompletedCallback;)V", "GetWrite_Lcom_elvavan_async_DataSink_Ljava_lang_Object_Lcom_elvavan_async_callback_CompletedCallback_Handler:AndroidAsync.Parser.IAsyncParserInvoker, AndroidAsync")]
		void Write (global::AndroidAsync.IDataSink x0, global::Java.Lang.Object x1, global::AndroidAsync.Callback.ICompletedCallback x2);

	}
}
