using Android.Runtime;

namespace AndroidAsync.Http.Spdy
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']"
	[Register ("com/elvavan/async/http/spdy/FrameWriter", "", "AndroidAsync.Http.Spdy.IFrameWriterInvoker")]
	public interface IFrameWriter : global::Java.IO.ICloseable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='ackSettings' and count(parameter)=0]"
		[Register ("ackSettings", "()V", "GetAckSettingsHandler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void AckSettings ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='connectionPreface' and count(parameter)=0]"
		[Register ("connectionPreface", "()V", "GetConnectionPrefaceHandler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void ConnectionPreface ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='data' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='com.elvavan.async.ByteBufferList']]"
		[Register ("data", "(ZILcom/elvavan/async/ByteBufferList;)V", "GetData_ZILcom_elvavan_async_ByteBufferList_Handler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void Data (bool p0, int p1, global::AndroidAsync.ByteBufferList p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='headers' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.util.List&lt;com.elvavan.async.http.spdy.Header&gt;']]"
		[Register ("headers", "(ILjava/util/List;)V", "GetHeaders_ILjava_util_List_Handler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void Headers (int p0, global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='ping' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("ping", "(ZII)V", "GetPing_ZIIHandler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void Ping (bool p0, int p1, int p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='pushPromise' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;com.elvavan.async.http.spdy.Header&gt;']]"
		[Register ("pushPromise", "(IILjava/util/List;)V", "GetPushPromise_IILjava_util_List_Handler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void PushPromise (int p0, int p1, global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='synReply' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;com.elvavan.async.http.spdy.Header&gt;']]"
		[Register ("synReply", "(ZILjava/util/List;)V", "GetSynReply_ZILjava_util_List_Handler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void SynReply (bool p0, int p1, global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='synStream' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.util.List&lt;com.elvavan.async.http.spdy.Header&gt;']]"
		[Register ("synStream", "(ZZIILjava/util/List;)V", "GetSynStream_ZZIILjava_util_List_Handler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void SynStream (bool p0, bool p1, int p2, int p3, global::System.Collections.Generic.IList<global::AndroidAsync.Http.Spdy.Header> p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='FrameWriter']/method[@name='windowUpdate' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
		[Register ("windowUpdate", "(IJ)V", "GetWindowUpdate_IJHandler:AndroidAsync.Http.Spdy.IFrameWriterInvoker, AndroidAsync")]
		void WindowUpdate (int p0, long p1);

	}
}
