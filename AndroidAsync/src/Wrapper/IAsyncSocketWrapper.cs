/*
 * Binds a Java socket wrapper that is itself an async socket and a data emitter wrapper. It can
 * stand in wherever either is expected while still giving access to the socket it wraps.
 */
using Android.Runtime;

namespace AndroidAsync.Wrapper
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.wrapper']/interface[@name='AsyncSocketWrapper']"
	[Register ("com/elvavan/async/wrapper/AsyncSocketWrapper", "", "AndroidAsync.Wrapper.IAsyncSocketWrapperInvoker")]
	public interface IAsyncSocketWrapper : global::AndroidAsync.IAsyncSocket, global::AndroidAsync.IDataEmitter, global::AndroidAsync.Wrapper.IDataEmitterWrapper
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.wrapper']/interface[@name='AsyncSocketWrapper']/method[@name='getSocket' and count(parameter)=0]"
		global::AndroidAsync.IAsyncSocket Socket {
			// Socket returns the wrapped socket, typed only as the plain async socket interface.
			[Register ("getSocket", "()Lcom/elvavan/async/AsyncSocket;", "GetGetSocketHandler:AndroidAsync.Wrapper.IAsyncSocketWrapperInvoker, AndroidAsync")] get;
		}

	}
}
