using Android.Runtime;

namespace AndroidAsync.Http.Spdy
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='BitArray']"
	[Register ("com/elvavan/async/http/spdy/BitArray", "", "AndroidAsync.Http.Spdy.IBitArrayInvoker")]
	public interface IBitArray : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='BitArray']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler:AndroidAsync.Http.Spdy.IBitArrayInvoker, AndroidAsync")]
		void Clear ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='BitArray']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)Z", "GetGet_IHandler:AndroidAsync.Http.Spdy.IBitArrayInvoker, AndroidAsync")]
		bool Get (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='BitArray']/method[@name='set' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("set", "(I)V", "GetSet_IHandler:AndroidAsync.Http.Spdy.IBitArrayInvoker, AndroidAsync")]
		void Set (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='BitArray']/method[@name='shiftLeft' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("shiftLeft", "(I)V", "GetShiftLeft_IHandler:AndroidAsync.Http.Spdy.IBitArrayInvoker, AndroidAsync")]
		void ShiftLeft (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='BitArray']/method[@name='toggle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("toggle", "(I)V", "GetToggle_IHandler:AndroidAsync.Http.Spdy.IBitArrayInvoker, AndroidAsync")]
		void Toggle (int p0);

	}
}
