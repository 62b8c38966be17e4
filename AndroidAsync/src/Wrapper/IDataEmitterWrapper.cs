/*
 * Binds a Java data emitter that wraps another emitter. Because it is a data emitter itself,
 * wrappers can be nested inside one another.
 */
using Android.Runtime;

namespace AndroidAsync.Wrapper
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.wrapper']/interface[@name='DataEmitterWrapper']"
	[Register ("com/elvavan/async/wrapper/DataEmitterWrapper", "", "AndroidAsync.Wrapper.IDataEmitterWrapperInvoker")]
	public interface IDataEmitterWrapper : global::AndroidAsync.IDataEmitter
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.wrapper']/interface[@name='DataEmitterWrapper']/method[@name='getDataEmitter' and count(parameter)=0]"
		global::AndroidAsync.IDataEmitter DataEmitter {
			// DataEmitter returns only the inner emitter one level down. Reaching the innermost
			// one takes repeated calls for as long as the result still implements this interface.
			[Register ("getDataEmitter", "()Lcom/elvavan/async/DataEmitter;", "GetGetDataEmitterHandler:AndroidAsync.Wrapper.IDataEmitterWrapperInvoker, AndroidAsync")] get;
		}

	}
}
