using System;
using Android.Runtime;

namespace AndroidAsync.Http.Spdy
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']"
	[Register ("com/elvavan/async/http/spdy/FrameReader$Handler", "", "AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker")]
	public interface IFrameReaderHandler : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='ackSettings' and count(parameter)=0]"
		[Register ("ackSettings", "()V", "GetAckSettingsHandler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void AckSettings ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='data' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='com.elvavan.async.ByteBufferList']]"
		[Register ("data", "(ZILcom/elvavan/async/ByteBufferList;)V", "GetData_ZILcom_elvavan_async_ByteBufferList_Handler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void Data (bool inFinished, int streamId, global::AndroidAsync.ByteBufferList source);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='error' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("error", "(Ljava/lang/Exception;)V", "GetError_Ljava_lang_Exception_Handler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void Error (global::Java.Lang.Exception e);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='headers' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.util.List&lt;com.elvavan.async.http.spdy.Header&gt;'] and parameter[6][@type='com.elvavan.async.http.spdy.HeadersMode']]"
		[Register ("headers", "(ZZIILjava/util/List;Lcom/elvavan/async/http/spdy/HeadersMode;)V", "GetHeaders_ZZIILjava_util_List_Lcom_elvavan_async_http_spdy_HeadersMode_Handler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void Headers (bool outFinished, bool inFinished, int streamId, int associatedStreamId, global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> headerBlock, global::AndroidAsync.Http.Spdy.HeadersMode headersMode);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='ping' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("ping", "(ZII)V", "GetPing_ZIIHandler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void Ping (bool ack, int payload1, int payload2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='priority' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("priority", "(IIIZ)V", "GetPriority_IIIZHandler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void Priority (int streamId, int streamDependency, int weight, bool exclusive);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='pushPromise' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;com.elvavan.async.http.spdy.Header&gt;']]"
		[Register ("pushPromise", "(IILjava/util/List;)V", "GetPushPromise_IILjava_util_List_Handler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void PushPromise (int streamId, int promisedStreamId, global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> requestHeaders);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameReader.Handler']/method[@name='windowUpdate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
		[Register ("windowUpdate", "(IJ)V", "GetWindowUpdate_IJHandler:AndroidAsync.Http.Spdy.IFrameReaderHandlerInvoker, AndroidAsync")]
		void WindowUpdate (int streamId, long windowSizeIncrement);

	}
}
