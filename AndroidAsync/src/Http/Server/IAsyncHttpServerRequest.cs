/*
 * Exposes a server-side HTTP request from Java as a managed interface that is also a data emitter.
 * The request's incoming bytes are read through the inherited emitter members, and the properties
 * here give its parsed parts. Each property is read-only and maps its getter to a Java getX method
 * through Register, with connector handlers on the Invoker class.
 */
using System;
using Android.Runtime;

namespace AndroidAsync.Http.Server
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']"
	[Register ("com/elvavan/async/http/server/AsyncHttpServerRequest", "", "AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker")]
	public interface IAsyncHttpServerRequest : global::AndroidAsync.IDataEmitter
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getBody' and count(parameter)=0]"
		global::AndroidAsync.Http.Body.IAsyncHttpRequestBody Body {
			// The JNI return type names the Java body interface, so the value arrives as
			// IAsyncHttpRequestBody rather than as a bare Java object, although that body's own
			// Get is still untyped.
			[Register ("getBody", "()Lcom/elvavan/async/http/body/AsyncHttpRequestBody;", "GetGetBodyHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getHeaders' and count(parameter)=0]"
		global::AndroidAsync.Http.Headers Headers {
			// Headers marshals to the bound Headers class instead of a .NET collection, so reads
			// and edits go through that type's members.
			[Register ("getHeaders", "()Lcom/elvavan/async/http/Headers;", "GetGetHeadersHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getMatcher' and count(parameter)=0]"
		global::Java.Util.Regex.Matcher Matcher {
			// This is the platform-bound java.util.regex Matcher, so group lookups follow Java
			// regex rules rather than System.Text.RegularExpressions.
			[Register ("getMatcher", "()Ljava/util/regex/Matcher;", "GetGetMatcherHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getMethod' and count(parameter)=0]"
		string Method {
			// Method and Path both come back as managed strings, converted from java.lang.String
			// as their JNI signatures declare.
			[Register ("getMethod", "()Ljava/lang/String;", "GetGetMethodHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getPath' and count(parameter)=0]"
		string Path {
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getQuery' and count(parameter)=0]"
		global::AndroidAsync.Http.Multimap Query {
			// Query marshals to the bound Multimap type rather than a .NET dictionary, so the
			// handling of repeated keys follows that type.
			[Register ("getQuery", "()Lcom/elvavan/async/http/Multimap;", "GetGetQueryHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elvavan.async.http.server']/interface[@name='AsyncHttpServerRequest']/method[@name='getSocket' and count(parameter)=0]"
		global::AndroidAsync.IAsyncSocket Socket {
			// Socket gives the connection's async socket as a separate object, apart from the
			// emitter members this interface inherits.
			[Register ("getSocket", "()Lcom/elvavan/async/AsyncSocket;", "GetGetSocketHandler:AndroidAsync.Http.Server.IAsyncHttpServerRequestInvoker, AndroidAsync")] get;
		}

	}
}
