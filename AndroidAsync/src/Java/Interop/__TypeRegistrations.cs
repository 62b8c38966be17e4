/*
 * Resolves Java class names from the com/elvavan/async package tree to managed wrapper types on
 * demand. RegisterPackages passes thirteen package prefixes to TypeManager together with one
 * lookup delegate per prefix. When the runtime later asks about a class, the matching delegate
 * fills its own static table on first use and passes it to Lookup. Lookup asks
 * TypeManager.LookupTypeMapping for the managed name paired with the class, turns nested-type
 * separators into the form Type.GetType expects, and loads the type. The only shared state is the
 * thirteen static arrays, each written solely by its own lookup method and never cleared once set.
 */
namespace Java.Interop {
	/// <summary>
	/// Maps Java class names in the wrapped library's packages to managed wrapper type names, so
	/// the runtime can choose the right wrapper type when a Java object crosses into managed code.
	/// Each package has its own table, and each table is built only when that package is first
	/// looked up.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// Each field starts null and holds the table for one Java package once its lookup method
		/// has run. Every entry has the form "javaName:ManagedName", and the Java name uses '/' as
		/// the package separator and '$' for nested classes.
		/// </summary>
		static string [] package_com_elvavan_async_mappings;
		/// <summary>
		/// Written only by lookup_com_elvavan_async_callback_package; once set it is never reset,
		/// so being static it keeps the same array for the rest of the process.
		/// </summary>
		static string [] package_com_elvavan_async_callback_mappings;
		static string [] package_com_elvavan_async_dns_mappings;
		static string [] package_com_elvavan_async_future_mappings;
		/// <summary>
		/// Backs the largest table in this class, for com/elvavan/async/http. Like the other
		/// tables, it costs nothing until a class from that package is looked up.
		/// </summary>
		static string [] package_com_elvavan_async_http_mappings;
		static string [] package_com_elvavan_async_http_body_mappings;
		static string [] package_com_elvavan_async_http_cache_mappings;
		static string [] package_com_elvavan_async_http_filter_mappings;
		static string [] package_com_elvavan_async_http_server_mappings;
		/// <summary>
		/// Holds the spdy table, which has the only entry in this class for an anonymous Java
		/// class.
		/// </summary>
		static string [] package_com_elvavan_async_http_spdy_mappings;
		static string [] package_com_elvavan_async_parser_mappings;
		static string [] package_com_elvavan_async_stream_mappings;
		/// <summary>
		/// Each field pairs with exactly one lookup method and with one package string in
		/// RegisterPackages; this one pairs with the last of each.
		/// </summary>
		static string [] package_com_elvavan_async_util_mappings;

		/// <summary>
		/// Must run before any of these Java types crosses into managed code, or the runtime has no
		/// lookup for these packages. The two arrays are matched by index, so package i is resolved
		/// by converter i, and adding or reordering a package means changing both arrays the same
		/// way.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Only the method delegates are handed over here, and no table is built yet. A
			// package's table is allocated the first time the runtime asks about a class in that
			// package.
			TypeManager.RegisterPackages (
				new string [] {
					"com/elvavan/async",
					"com/elvavan/async/callback",
					"com/elvavan/async/dns",
					"com/elvavan/async/future",
					"com/elvavan/async/http",
					"com/elvavan/async/http/body",
					"com/elvavan/async/http/cache",
					"com/elvavan/async/http/filter",
					"com/elvavan/async/http/server",
					"com/elvavan/async/http/spdy",
					"com/elvavan/async/parser",
					"com/elvavan/async/stream",
					"com/elvavan/async/util",
				},
				new System.Converter<string, System.Type> [] {
					lookup_com_elvavan_async_package,
					lookup_com_elvavan_async_callback_package,
					lookup_com_elvavan_async_dns_package,
					lookup_com_elvavan_async_future_package,
					lookup_com_elvavan_async_http_package,
					lookup_com_elvavan_async_http_body_package,
					lookup_com_elvavan_async_http_cache_package,
					lookup_com_elvavan_async_http_filter_package,
					lookup_com_elvavan_async_http_server_package,
					lookup_com_elvavan_async_http_spdy_package,
					lookup_com_elvavan_async_parser_package,
					lookup_com_elvavan_async_stream_package,
					lookup_com_elvavan_async_util_package,
				}
			);
		}

		/// <summary>
		/// Looks up the Java type name `javaType` in the specified {package,type} lookup table.
		/// </summary>
		/// <returns>
		/// The <see cref="System.Type"/> instance for the specified Java type, or
		/// null if no mapping exists.
		/// </returns>
		static System.Type Lookup (string[] mappings, string javaType)
		{
			// A null result means the table has no entry for javaType. Returning null, and not
			// throwing, lets the runtime treat the Java class as unmapped and fall back to another
			// type.
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Checked before calling Replace, because calling a method on a null string would
			// throw NullReferenceException instead of reporting the class as unmapped.
			if (managedType == null)
				return null;
			// The mapping value is a managed type name such as
			// "AndroidAsync.Http.AsyncHttpClient/DownloadCallback", where '/' separates a nested
			// type from its enclosing type; Type.GetType wants '+' there. A name without an
			// assembly qualifier is searched only in the calling assembly and the core library,
			// so a type that this assembly does not hold gives null.
			return System.Type.GetType (managedType.Replace ('/', '+'));
		}

		/// <summary>
		/// Registered for the prefix "com/elvavan/async". Its table lists only classes that sit
		/// directly in that package. A name from a subpackage such as "com/elvavan/async/dns/Dns"
		/// has no entry here and yields null; the dns table holds that one.
		/// </summary>
		static System.Type lookup_com_elvavan_async_package (string klass)
		{
			// The table is built lazily on the first call. If two threads arrive together, both
			// may build the array and the last write wins, which gives the same result because the
			// contents are fixed.
			if (package_com_elvavan_async_mappings == null) {
				// Every entry here keeps the Java simple name as the managed name except one:
				// "com/elvavan/async/Util" maps to AndroidAsync.Utils. The text after ':' is
				// therefore not derived from the Java name, and it must match the managed type's
				// real name, or Type.GetType finds nothing.
				package_com_elvavan_async_mappings = new string [] {
					"com/elvavan/async/ArrayDeque:AndroidAsync.ArrayDeque",
					"com/elvavan/async/AsyncDatagramSocket:AndroidAsync.AsyncDatagramSocket",
					"com/elvavan/async/AsyncNetworkSocket:AndroidAsync.AsyncNetworkSocket",
					"com/elvavan/async/AsyncSemaphore:AndroidAsync.AsyncSemaphore",
					"com/elvavan/async/AsyncServer:AndroidAsync.AsyncServer",
					"com/elvavan/async/AsyncSSLException:AndroidAsync.AsyncSSLException",
					"com/elvavan/async/AsyncSSLSocketWrapper:AndroidAsync.AsyncSSLSocketWrapper",
					"com/elvavan/async/BufferedDataEmitter:AndroidAsync.BufferedDataEmitter",
					"com/elvavan/async/BufferedDataSink:AndroidAsync.BufferedDataSink",
					"com/elvavan/async/BuildConfig:AndroidAsync.BuildConfig",
					"com/elvavan/async/ByteBufferList:AndroidAsync.ByteBufferList",
					"com/elvavan/async/ChannelWrapper:AndroidAsync.ChannelWrapper",
					"com/elvavan/async/DataEmitterBase:AndroidAsync.DataEmitterBase",
					"com/elvavan/async/DataEmitterReader:AndroidAsync.DataEmitterReader",
					"com/elvavan/async/DatagramChannelWrapper:AndroidAsync.DatagramChannelWrapper",
					"com/elvavan/async/FileDataEmitter:AndroidAsync.FileDataEmitter",
					"com/elvavan/async/FilteredDataEmitter:AndroidAsync.FilteredDataEmitter",
					"com/elvavan/async/FilteredDataSink:AndroidAsync.FilteredDataSink",
					"com/elvavan/async/HostnameResolutionException:AndroidAsync.HostnameResolutionException",
					"com/elvavan/async/LineEmitter:AndroidAsync.LineEmitter",
					"com/elvavan/async/PushParser:AndroidAsync.PushParser",
					"com/elvavan/async/SelectorWrapper:AndroidAsync.SelectorWrapper",
					"com/elvavan/async/ServerSocketChannelWrapper:AndroidAsync.ServerSocketChannelWrapper",
					"com/elvavan/async/SocketChannelWrapper:AndroidAsync.SocketChannelWrapper",
					"com/elvavan/async/ThreadQueue:AndroidAsync.ThreadQueue",
					"com/elvavan/async/Util:AndroidAsync.Utils",
					"com/elvavan/async/ZipDataSink:AndroidAsync.ZipDataSink",
				};
			}
			// klass is the full Java name with '/' separators, such as
			// "com/elvavan/async/AsyncServer", and it must match the text before the ':' exactly.
			// A class with no entry yields null.
			return Lookup (package_com_elvavan_async_mappings, klass);
		}

		/// <summary>
		/// Only the nested Null* classes are mapped, and their managed names flatten the '$' away,
		/// so "CompletedCallback$NullCompletedCallback" becomes
		/// "CompletedCallbackNullCompletedCallback".
		/// </summary>
		static System.Type lookup_com_elvavan_async_callback_package (string klass)
		{
			// Same lazy check as the other packages: the table is created once and reused on every
			// later call, since nothing resets the field.
			if (package_com_elvavan_async_callback_mappings == null) {
				// The enclosing CompletedCallback and DataCallback have no entries of their own,
				// so looking up "com/elvavan/async/callback/CompletedCallback" returns null from
				// this method.
				package_com_elvavan_async_callback_mappings = new string [] {
					"com/elvavan/async/callback/CompletedCallback$NullCompletedCallback:AndroidAsync.Callback.CompletedCallbackNullCompletedCallback",
					"com/elvavan/async/callback/DataCallback$NullDataCallback:AndroidAsync.Callback.DataCallbackNullDataCallback",
				};
			}
			// Trace: "com/elvavan/async/callback/DataCallback$NullDataCallback" pairs with
			// "AndroidAsync.Callback.DataCallbackNullDataCallback". That name holds no '/', so
			// Lookup's Replace leaves it unchanged and Type.GetType receives it as is.
			return Lookup (package_com_elvavan_async_callback_mappings, klass);
		}

		/// <summary>
		/// Reached only through the delegate array built in RegisterPackages, since nothing else in
		/// the class calls it. The dns table therefore stays null until the runtime asks about a
		/// dns class.
		/// </summary>
		static System.Type lookup_com_elvavan_async_dns_package (string klass)
		{
			// A null field is the only sign that the table is not yet built. An empty array would
			// count as built and would never be refilled.
			if (package_com_elvavan_async_dns_mappings == null) {
				// Example: "com/elvavan/async/dns/Dns" pairs with "AndroidAsync.Dns.Dns", where
				// the namespace and the type share the segment Dns. Type.GetType reads the last
				// dotted segment as the type and the rest as the namespace, so this resolves to
				// Dns inside AndroidAsync.Dns.
				package_com_elvavan_async_dns_mappings = new string [] {
					"com/elvavan/async/dns/Dns:AndroidAsync.Dns.Dns",
					"com/elvavan/async/dns/DnsResponse:AndroidAsync.Dns.DnsResponse",
				};
			}
			// Returns null for any dns class other than Dns and DnsResponse, such as a nested or
			// anonymous class, because only those two appear in the table.
			return Lookup (package_com_elvavan_async_dns_mappings, klass);
		}

		/// <summary>
		/// Every future entry names a top-level class, so no Java '$' and no managed '/' appear in
		/// this package's mappings.
		/// </summary>
		static System.Type lookup_com_elvavan_async_future_package (string klass)
		{
			// Built on first use. On later calls the check fails and the same array is passed
			// straight to Lookup.
			if (package_com_elvavan_async_future_mappings == null) {
				// Managed names reuse the Java simple name under AndroidAsync.Future, so
				// "com/elvavan/async/future/SimpleFuture" gives
				// "AndroidAsync.Future.SimpleFuture".
				package_com_elvavan_async_future_mappings = new string [] {
					"com/elvavan/async/future/Continuation:AndroidAsync.Future.Continuation",
					"com/elvavan/async/future/ConvertFuture:AndroidAsync.Future.ConvertFuture",
					"com/elvavan/async/future/FutureThread:AndroidAsync.Future.FutureThread",
					"com/elvavan/async/future/HandlerFuture:AndroidAsync.Future.HandlerFuture",
					"com/elvavan/async/future/MultiFuture:AndroidAsync.Future.MultiFuture",
					"com/elvavan/async/future/SimpleCancellable:AndroidAsync.Future.SimpleCancellable",
					"com/elvavan/async/future/SimpleFuture:AndroidAsync.Future.SimpleFuture",
					"com/elvavan/async/future/TransformFuture:AndroidAsync.Future.TransformFuture",
				};
			}
			// The result is a System.Type loaded from the managed name, or null when either the
			// table or Type.GetType finds nothing.
			return Lookup (package_com_elvavan_async_future_mappings, klass);
		}

		/// <summary>
		/// Nested Java classes are mapped two ways here. AsyncHttpClient$X maps to the nested type
		/// "AsyncHttpClient/X", while the AsyncHttpClientMiddleware$... entries map to flattened
		/// top-level names that have no '/'.
		/// </summary>
		static System.Type lookup_com_elvavan_async_http_package (string klass)
		{
			// Because this is the largest table here, waiting until the first http class lookup to
			// build it means programs that never touch this package never allocate it.
			if (package_com_elvavan_async_http_mappings == null) {
				// Trace of a nested entry: "com/elvavan/async/http/HybiParser$ProtocolError" pairs
				// with "AndroidAsync.Http.HybiParser/ProtocolError", which Lookup rewrites to
				// "AndroidAsync.Http.HybiParser+ProtocolError" before calling Type.GetType. A
				// flattened entry such as AsyncHttpClientMiddlewareOnRequestData has no '/', so it
				// passes through unchanged.
				package_com_elvavan_async_http_mappings = new string [] {
					"com/elvavan/async/http/AsyncHttpClient:AndroidAsync.Http.AsyncHttpClient",
					"com/elvavan/async/http/AsyncHttpClient$DownloadCallback:AndroidAsync.Http.AsyncHttpClient/DownloadCallback",
					"com/elvavan/async/http/AsyncHttpClient$FileCallback:AndroidAsync.Http.AsyncHttpClient/FileCallback",
					"com/elvavan/async/http/AsyncHttpClient$FutureAsyncHttpResponse:AndroidAsync.Http.AsyncHttpClient/FutureAsyncHttpResponse",
					"com/elvavan/async/http/AsyncHttpClient$JSONArrayCallback:AndroidAsync.Http.AsyncHttpClient/JSONArrayCallback",
					"com/elvavan/async/http/AsyncHttpClient$JSONObjectCallback:AndroidAsync.Http.AsyncHttpClient/JSONObjectCallback",
					"com/elvavan/async/http/AsyncHttpClient$StringCallback:AndroidAsync.Http.AsyncHttpClient/StringCallback",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$GetSocketData:AndroidAsync.Http.AsyncHttpClientMiddlewareGetSocketData",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$OnBodyDataOnRequestSentData:AndroidAsync.Http.AsyncHttpClientMiddlewareOnBodyDataOnRequestSentData",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$OnExchangeHeaderData:AndroidAsync.Http.AsyncHttpClientMiddlewareOnExchangeHeaderData",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$OnHeadersReceivedDataOnRequestSentData:AndroidAsync.Http.AsyncHttpClientMiddlewareOnHeadersReceivedDataOnRequestSentData",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$OnRequestData:AndroidAsync.Http.AsyncHttpClientMiddlewareOnRequestData",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$OnRequestSentData:AndroidAsync.Http.AsyncHttpClientMiddlewareOnRequestSentData",
					"com/elvavan/async/http/AsyncHttpClientMiddleware$OnResponseCompleteDataOnRequestSentData:AndroidAsync.Http.AsyncHttpClientMiddlewareOnResponseCompleteDataOnRequestSentData",
					"com/elvavan/async/http/AsyncHttpGet:AndroidAsync.Http.AsyncHttpGet",
					"com/elvavan/async/http/AsyncHttpHead:AndroidAsync.Http.AsyncHttpHead",
					"com/elvavan/async/http/AsyncHttpPost:AndroidAsync.Http.AsyncHttpPost",
					"com/elvavan/async/http/AsyncHttpPut:AndroidAsync.Http.AsyncHttpPut",
					"com/elvavan/async/http/AsyncHttpRequest:AndroidAsync.Http.AsyncHttpRequest",
					"com/elvavan/async/http/AsyncHttpResponseImpl:AndroidAsync.Http.AsyncHttpResponseImpl",
					"com/elvavan/async/http/AsyncSocketMiddleware:AndroidAsync.Http.AsyncSocketMiddleware",
					"com/elvavan/async/http/AsyncSocketMiddleware$ConnectionInfo:AndroidAsync.Http.AsyncSocketMiddleware/ConnectionInfo",
					"com/elvavan/async/http/AsyncSocketMiddleware$IdleSocketHolder:AndroidAsync.Http.AsyncSocketMiddleware/IdleSocketHolder",
					"com/elvavan/async/http/AsyncSSLSocketMiddleware:AndroidAsync.Http.AsyncSSLSocketMiddleware",
					"com/elvavan/async/http/BasicNameValuePair:AndroidAsync.Http.BasicNameValuePair",
					"com/elvavan/async/http/BodyDecoderException:AndroidAsync.Http.BodyDecoderException",
					"com/elvavan/async/http/ConnectionClosedException:AndroidAsync.Http.ConnectionClosedException",
					"com/elvavan/async/http/ConnectionFailedException:AndroidAsync.Http.ConnectionFailedException",
					"com/elvavan/async/http/Headers:AndroidAsync.Http.Headers",
					"com/elvavan/async/http/HttpDate:AndroidAsync.Http.HttpDate",
					"com/elvavan/async/http/HttpTransportMiddleware:AndroidAsync.Http.HttpTransportMiddleware",
					"com/elvavan/async/http/HttpUtil:AndroidAsync.Http.HttpUtil",
					"com/elvavan/async/http/HttpUtil$EndEmitter:AndroidAsync.Http.HttpUtil/EndEmitter",
					"com/elvavan/async/http/HybiParser:AndroidAsync.Http.HybiParser",
					"com/elvavan/async/http/HybiParser$ProtocolError:AndroidAsync.Http.HybiParser/ProtocolError",
					"com/elvavan/async/http/Multimap:AndroidAsync.Http.Multimap",
					"com/elvavan/async/http/Protocol:AndroidAsync.Http.Protocol",
					"com/elvavan/async/http/ProtocolVersion:AndroidAsync.Http.ProtocolVersion",
					"com/elvavan/async/http/RedirectLimitExceededException:AndroidAsync.Http.RedirectLimitExceededException",
					"com/elvavan/async/http/SimpleMiddleware:AndroidAsync.Http.SimpleMiddleware",
					"com/elvavan/async/http/SSLEngineSNIConfigurator:AndroidAsync.Http.SSLEngineSNIConfigurator",
					"com/elvavan/async/http/SSLEngineSNIConfigurator$EngineHolder:AndroidAsync.Http.SSLEngineSNIConfigurator/EngineHolder",
					"com/elvavan/async/http/WebSocketHandshakeException:AndroidAsync.Http.WebSocketHandshakeException",
					"com/elvavan/async/http/WebSocketImpl:AndroidAsync.Http.WebSocketImpl",
				};
			}
			// A new class in this Java package gets a wrapper only once an entry is added to the
			// array above. Until then this method returns null for it.
			return Lookup (package_com_elvavan_async_http_mappings, klass);
		}

		/// <summary>
		/// Covers "com/elvavan/async/http/body", which is registered apart from
		/// "com/elvavan/async/http" with its own prefix, delegate and table.
		/// </summary>
		static System.Type lookup_com_elvavan_async_http_body_package (string klass)
		{
			// Each lookup method tests only its own field, so building this table leaves the field
			// of every other package untouched.
			if (package_com_elvavan_async_http_body_mappings == null) {
				// All entries here are top-level classes. For example,
				// "com/elvavan/async/http/body/StringPart" gives
				// "AndroidAsync.Http.Body.StringPart", with the Java segment body becoming the
				// namespace segment Body.
				package_com_elvavan_async_http_body_mappings = new string [] {
					"com/elvavan/async/http/body/DocumentBody:AndroidAsync.Http.Body.DocumentBody",
					"com/elvavan/async/http/body/FileBody:AndroidAsync.Http.Body.FileBody",
					"com/elvavan/async/http/body/FilePart:AndroidAsync.Http.Body.FilePart",
					"com/elvavan/async/http/body/JSONArrayBody:AndroidAsync.Http.Body.JSONArrayBody",
					"com/elvavan/async/http/body/JSONObjectBody:AndroidAsync.Http.Body.JSONObjectBody",
					"com/elvavan/async/http/body/MultipartFormDataBody:AndroidAsync.Http.Body.MultipartFormDataBody",
					"com/elvavan/async/http/body/Part:AndroidAsync.Http.Body.Part",
					"com/elvavan/async/http/body/StreamBody:AndroidAsync.Http.Body.StreamBody",
					"com/elvavan/async/http/body/StreamPart:AndroidAsync.Http.Body.StreamPart",
					"com/elvavan/async/http/body/StringBody:AndroidAsync.Http.Body.StringBody",
					"com/elvavan/async/http/body/StringPart:AndroidAsync.Http.Body.StringPart",
					"com/elvavan/async/http/body/UrlEncodedFormBody:AndroidAsync.Http.Body.UrlEncodedFormBody",
				};
			}
			return Lookup (package_com_elvavan_async_http_body_mappings, klass);
		}

		/// <summary>
		/// Serves "com/elvavan/async/http/cache". Eight of its sixteen entries are classes nested
		/// in ResponseCacheMiddleware.
		/// </summary>
		static System.Type lookup_com_elvavan_async_http_cache_package (string klass)
		{
			if (package_com_elvavan_async_http_cache_mappings == null) {
				// Trace: "com/elvavan/async/http/cache/ResponseCacheMiddleware$Entry" pairs with
				// "AndroidAsync.Http.Cache.ResponseCacheMiddleware/Entry", which becomes
				// "AndroidAsync.Http.Cache.ResponseCacheMiddleware+Entry". The '$' in the Java
				// name and the '/' in the managed name both mark the nesting.
				package_com_elvavan_async_http_cache_mappings = new string [] {
					"com/elvavan/async/http/cache/HeaderParser:AndroidAsync.Http.Cache.HeaderParser",
					"com/elvavan/async/http/cache/Objects:AndroidAsync.Http.Cache.Objects",
					"com/elvavan/async/http/cache/RawHeaders:AndroidAsync.Http.Cache.RawHeaders",
					"com/elvavan/async/http/cache/RequestHeaders:AndroidAsync.Http.Cache.RequestHeaders",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware:AndroidAsync.Http.Cache.ResponseCacheMiddleware",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$BodyCacher:AndroidAsync.Http.Cache.ResponseCacheMiddleware/BodyCacher",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$CacheData:AndroidAsync.Http.Cache.ResponseCacheMiddleware/CacheData",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$CachedBodyEmitter:AndroidAsync.Http.Cache.ResponseCacheMiddleware/CachedBodyEmitter",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$CachedSocket:AndroidAsync.Http.Cache.ResponseCacheMiddleware/CachedSocket",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$CachedSSLSocket:AndroidAsync.Http.Cache.ResponseCacheMiddleware/CachedSSLSocket",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$Entry:AndroidAsync.Http.Cache.ResponseCacheMiddleware/Entry",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$EntryCacheResponse:AndroidAsync.Http.Cache.ResponseCacheMiddleware/EntryCacheResponse",
					"com/elvavan/async/http/cache/ResponseCacheMiddleware$EntryEditor:AndroidAsync.Http.Cache.ResponseCacheMiddleware/EntryEditor",
					"com/elvavan/async/http/cache/ResponseHeaders:AndroidAsync.Http.Cache.ResponseHeaders",
					"com/elvavan/async/http/cache/ResponseSource:AndroidAsync.Http.Cache.ResponseSource",
					"com/elvavan/async/http/cache/StrictLineReader:AndroidAsync.Http.Cache.StrictLineReader",
				};
			}
			return Lookup (package_com_elvavan_async_http_cache_mappings, klass);
		}

		/// <summary>
		/// Serves "com/elvavan/async/http/filter". ChunkedInputFilter$State is the only nested
		/// class in this table, and it keeps its nesting on the managed side as
		/// ChunkedInputFilter/State.
		/// </summary>
		static System.Type lookup_com_elvavan_async_http_filter_package (string klass)
		{
			if (package_com_elvavan_async_http_filter_mappings == null) {
				// Exception classes such as ChunkedDataException and PrematureDataEndException are
				// listed the same way as the filters, so a Java exception object from this package
				// resolves to its wrapper type too.
				package_com_elvavan_async_http_filter_mappings = new string [] {
					"com/elvavan/async/http/filter/ChunkedDataException:AndroidAsync.Http.Filter.ChunkedDataException",
					"com/elvavan/async/http/filter/ChunkedInputFilter:AndroidAsync.Http.Filter.ChunkedInputFilter",
					"com/elvavan/async/http/filter/ChunkedInputFilter$State:AndroidAsync.Http.Filter.ChunkedInputFilter/State",
					"com/elvavan/async/http/filter/ChunkedOutputFilter:AndroidAsync.Http.Filter.ChunkedOutputFilter",
					"com/elvavan/async/http/filter/ContentLengthFilter:AndroidAsync.Http.Filter.ContentLengthFilter",
					"com/elvavan/async/http/filter/DataRemainingException:AndroidAsync.Http.Filter.DataRemainingException",
					"com/elvavan/async/http/filter/GZIPInputFilter:AndroidAsync.Http.Filter.GZIPInputFilter",
					"com/elvavan/async/http/filter/InflaterInputFilter:AndroidAsync.Http.Filter.InflaterInputFilter",
					"com/elvavan/async/http/filter/PrematureDataEndException:AndroidAsync.Http.Filter.PrematureDataEndException",
				};
			}
			return Lookup (package_com_elvavan_async_http_filter_mappings, klass);
		}

		/// <summary>
		/// Serves "com/elvavan/async/http/server". AsyncHttpServer$Pair maps to
		/// AndroidAsync.Http.Server.AsyncHttpServer/Pair, which Lookup turns into
		/// AsyncHttpServer+Pair.
		/// </summary>
		static System.Type lookup_com_elvavan_async_http_server_package (string klass)
		{
			if (package_com_elvavan_async_http_server_mappings == null) {
				package_com_elvavan_async_http_server_mappings = new string [] {
					"com/elvavan/async/http/server/AsyncHttpServer:AndroidAsync.Http.Server.AsyncHttpServer",
					"com/elvavan/async/http/server/AsyncHttpServer$Pair:AndroidAsync.Http.Server.AsyncHttpServer/Pair",
					"com/elvavan/async/http/server/AsyncHttpServerRequestImpl:AndroidAsync.Http.Server.AsyncHttpServerRequestImpl",
					"com/elvavan/async/http/server/AsyncHttpServerResponseImpl:AndroidAsync.Http.Server.AsyncHttpServerResponseImpl",
					"com/elvavan/async/http/server/AsyncProxyServer:AndroidAsync.Http.Server.AsyncProxyServer",
					"com/elvavan/async/http/server/BoundaryEmitter:AndroidAsync.Http.Server.BoundaryEmitter",
					"com/elvavan/async/http/server/MalformedRangeException:AndroidAsync.Http.Server.MalformedRangeException",
					"com/elvavan/async/http/server/MimeEncodingException:AndroidAsync.Http.Server.MimeEncodingException",
					"com/elvavan/async/http/server/StreamSkipException:AndroidAsync.Http.Server.StreamSkipException",
					"com/elvavan/async/http/server/UnknownRequestBody:AndroidAsync.Http.Server.UnknownRequestBody",
				};
			}
			return Lookup (package_com_elvavan_async_http_server_mappings, klass);
		}

		/// <summary>
		/// The '$1' entry maps an anonymous Java class, BitArray$1, to the top-level managed name
		/// BitArray1. Because it relies on the Java compiler's numbering, it only matches while
		/// that class keeps the same number.
		/// </summary>
		static System.Type lookup_com_elvavan_async_http_spdy_package (string klass)
		{
			// Same lazy build. The table mixes flattened names such as BitArrayFixedCapacity with
			// nested ones such as Spdy3/Reader, so both forms reach Lookup.
			if (package_com_elvavan_async_http_spdy_mappings == null) {
				// Java classes with the same simple name stay distinct. HpackDraft08$Reader,
				// Http20Draft13$Reader and Spdy3$Reader map to three separate nested managed
				// types; for example, Spdy3$Reader becomes "AndroidAsync.Http.Spdy.Spdy3+Reader"
				// after Lookup's rewrite. The Util entry here maps to AndroidAsync.Http.Spdy.Util,
				// not to the AndroidAsync.Utils named in the root table.
				package_com_elvavan_async_http_spdy_mappings = new string [] {
					"com/elvavan/async/http/spdy/AsyncSpdyConnection:AndroidAsync.Http.Spdy.AsyncSpdyConnection",
					"com/elvavan/async/http/spdy/AsyncSpdyConnection$SpdySocket:AndroidAsync.Http.Spdy.AsyncSpdyConnection/SpdySocket",
					"com/elvavan/async/http/spdy/BitArray$1:AndroidAsync.Http.Spdy.BitArray1",
					"com/elvavan/async/http/spdy/BitArray$FixedCapacity:AndroidAsync.Http.Spdy.BitArrayFixedCapacity",
					"com/elvavan/async/http/spdy/BitArray$VariableCapacity:AndroidAsync.Http.Spdy.BitArrayVariableCapacity",
					"com/elvavan/async/http/spdy/ByteString:AndroidAsync.Http.Spdy.ByteString",
					"com/elvavan/async/http/spdy/ErrorCode:AndroidAsync.Http.Spdy.ErrorCode",
					"com/elvavan/async/http/spdy/Header:AndroidAsync.Http.Spdy.Header",
					"com/elvavan/async/http/spdy/HeaderReader:AndroidAsync.Http.Spdy.HeaderReader",
					"com/elvavan/async/http/spdy/HeadersMode:AndroidAsync.Http.Spdy.HeadersMode",
					"com/elvavan/async/http/spdy/HpackDraft08:AndroidAsync.Http.Spdy.HpackDraft08",
					"com/elvavan/async/http/spdy/HpackDraft08$Reader:AndroidAsync.Http.Spdy.HpackDraft08/Reader",
					"com/elvavan/async/http/spdy/HpackDraft08$Writer:AndroidAsync.Http.Spdy.HpackDraft08/Writer",
					"com/elvavan/async/http/spdy/Http20Draft13:AndroidAsync.Http.Spdy.Http20Draft13",
					"com/elvavan/async/http/spdy/Http20Draft13$FrameLogger:AndroidAsync.Http.Spdy.Http20Draft13/FrameLogger",
					"com/elvavan/async/http/spdy/Http20Draft13$Reader:AndroidAsync.Http.Spdy.Http20Draft13/Reader",
					"com/elvavan/async/http/spdy/Http20Draft13$Writer:AndroidAsync.Http.Spdy.Http20Draft13/Writer",
					"com/elvavan/async/http/spdy/Huffman:AndroidAsync.Http.Spdy.Huffman",
					"com/elvavan/async/http/spdy/Huffman$Node:AndroidAsync.Http.Spdy.Huffman/Node",
					"com/elvavan/async/http/spdy/Ping:AndroidAsync.Http.Spdy.Ping",
					"com/elvavan/async/http/spdy/Settings:AndroidAsync.Http.Spdy.Settings",
					"com/elvavan/async/http/spdy/Spdy3:AndroidAsync.Http.Spdy.Spdy3",
					"com/elvavan/async/http/spdy/Spdy3$Reader:AndroidAsync.Http.Spdy.Spdy3/Reader",
					"com/elvavan/async/http/spdy/Spdy3$Writer:AndroidAsync.Http.Spdy.Spdy3/Writer",
					"com/elvavan/async/http/spdy/SpdyMiddleware:AndroidAsync.Http.Spdy.SpdyMiddleware",
					"com/elvavan/async/http/spdy/SpdyMiddleware$NoSpdyException:AndroidAsync.Http.Spdy.SpdyMiddleware/NoSpdyException",
					"com/elvavan/async/http/spdy/SpdyMiddleware$SpdyConnectionWaiter:AndroidAsync.Http.Spdy.SpdyMiddleware/SpdyConnectionWaiter",
					"com/elvavan/async/http/spdy/SpdyTransport:AndroidAsync.Http.Spdy.SpdyTransport",
					"com/elvavan/async/http/spdy/Util:AndroidAsync.Http.Spdy.Util",
				};
			}
			return Lookup (package_com_elvavan_async_http_spdy_mappings, klass);
		}

		/// <summary>
		/// Serves "com/elvavan/async/parser". All its entries are top-level, so each managed name
		/// reaches Type.GetType unchanged.
		/// </summary>
		static System.Type lookup_com_elvavan_async_parser_package (string klass)
		{
			if (package_com_elvavan_async_parser_mappings == null) {
				// For example, "com/elvavan/async/parser/StringParser" gives
				// "AndroidAsync.Parser.StringParser".
				package_com_elvavan_async_parser_mappings = new string [] {
					"com/elvavan/async/parser/ByteBufferListParser:AndroidAsync.Parser.ByteBufferListParser",
					"com/elvavan/async/parser/DocumentParser:AndroidAsync.Parser.DocumentParser",
					"com/elvavan/async/parser/JSONArrayParser:AndroidAsync.Parser.JSONArrayParser",
					"com/elvavan/async/parser/JSONObjectParser:AndroidAsync.Parser.JSONObjectParser",
					"com/elvavan/async/parser/StringParser:AndroidAsync.Parser.StringParser",
				};
			}
			return Lookup (package_com_elvavan_async_parser_mappings, klass);
		}

		/// <summary>
		/// Serves "com/elvavan/async/stream", the twelfth package string in RegisterPackages, so
		/// the twelfth delegate there has to stay this method.
		/// </summary>
		static System.Type lookup_com_elvavan_async_stream_package (string klass)
		{
			if (package_com_elvavan_async_stream_mappings == null) {
				// For example, "com/elvavan/async/stream/FileDataSink" gives
				// AndroidAsync.Stream.FileDataSink. It is a separate mapping from FileDataEmitter
				// in the root table, because each package is searched only in its own array.
				package_com_elvavan_async_stream_mappings = new string [] {
					"com/elvavan/async/stream/ByteBufferListInputStream:AndroidAsync.Stream.ByteBufferListInputStream",
					"com/elvavan/async/stream/FileDataSink:AndroidAsync.Stream.FileDataSink",
					"com/elvavan/async/stream/InputStreamDataEmitter:AndroidAsync.Stream.InputStreamDataEmitter",
					"com/elvavan/async/stream/OutputStreamDataCallback:AndroidAsync.Stream.OutputStreamDataCallback",
					"com/elvavan/async/stream/OutputStreamDataSink:AndroidAsync.Stream.OutputStreamDataSink",
				};
			}
			return Lookup (package_com_elvavan_async_stream_mappings, klass);
		}

		/// <summary>
		/// Same lazy pattern as the other packages. The nested FileCache types map to '/'-qualified
		/// managed names.
		/// </summary>
		static System.Type lookup_com_elvavan_async_util_package (string klass)
		{
			// This package is thirteenth, and last, in both arrays of RegisterPackages; its field
			// is filled here on the first util lookup and reused afterwards.
			if (package_com_elvavan_async_util_mappings == null) {
				// Trace: "com/elvavan/async/util/FileCache$Snapshot" pairs with
				// "AndroidAsync.Util.FileCache/Snapshot", and Lookup passes
				// "AndroidAsync.Util.FileCache+Snapshot" to Type.GetType.
				package_com_elvavan_async_util_mappings = new string [] {
					"com/elvavan/async/util/Allocator:AndroidAsync.Util.Allocator",
					"com/elvavan/async/util/Charsets:AndroidAsync.Util.Charsets",
					"com/elvavan/async/util/FileCache:AndroidAsync.Util.FileCache",
					"com/elvavan/async/util/FileCache$CacheEntry:AndroidAsync.Util.FileCache/CacheEntry",
					"com/elvavan/async/util/FileCache$InternalCache:AndroidAsync.Util.FileCache/InternalCache",
					"com/elvavan/async/util/FileCache$Snapshot:AndroidAsync.Util.FileCache/Snapshot",
					"com/elvavan/async/util/FileUtility:AndroidAsync.Util.FileUtility",
					"com/elvavan/async/util/HashList:AndroidAsync.Util.HashList",
					"com/elvavan/async/util/LruCache:AndroidAsync.Util.LruCache",
					"com/elvavan/async/util/StreamUtility:AndroidAsync.Util.StreamUtility",
					"com/elvavan/async/util/TaggedList:AndroidAsync.Util.TaggedList",
					"com/elvavan/async/util/UntypedHashtable:AndroidAsync.Util.UntypedHashtable",
				};
			}
			// Repeated calls for the same class read the same fixed table and the same managed
			// name, so they resolve to the same System.Type each time.
			return Lookup (package_com_elvavan_async_util_mappings, klass);
		}
	}
}
