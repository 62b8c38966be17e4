using Android.Runtime;

namespace AndroidAsync.Http.Spdy
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='Variant']"
	[Register ("com/elvavan/async/http/spdy/Variant", "", "AndroidAsync.Http.Spdy.IVariantInvoker")]
	public interface IVariant : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='Variant']/method[@name='getProtocol' and count(parameter)=0]"
		global::AndroidAsync.Http.Protocol Protocol {
			// getProtocol returns the bound Protocol class. The JNI return type must keep naming
			// com/elvavan/async/http/Protocol so that values marshal to that managed type.
			[Register ("getProtocol", "()Lcom/elvavan/async/http/Protocol;", "GetGetProtocolHandler:AndroidAsync.Http.Spdy.IVariantInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.spdy']/interface[@name='Variant']/method[@name='maxFrameSize' and count(parameter)=0]"
		[Register ("maxFrameSize", "()I", "GetMaxFrameSizeHandler:AndroidAsync.Http.Spdy.IVariantInvoker, AndroidAsync")]
		int MaxFrameSize ();

	}
}
