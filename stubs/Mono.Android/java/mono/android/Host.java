// Stand-in helper for Xamarin.Android's runtime: compiles Android Callable Wrappers at run time and carries their one native entry.
package mono.android;

import java.io.ByteArrayOutputStream;
import java.io.OutputStream;
import java.io.StringWriter;
import java.net.URI;
import java.util.HashMap;
import java.util.List;
import java.util.Map;
import javax.tools.FileObject;
import javax.tools.ForwardingJavaFileManager;
import javax.tools.JavaCompiler;
import javax.tools.JavaFileManager;
import javax.tools.JavaFileObject;
import javax.tools.SimpleJavaFileObject;
import javax.tools.ToolProvider;

public final class Host {
	// Registered from C#: runs the managed connector number index for self.
	public static native Object n_call (Object self, int index, Object[] args);

	public static Class<?> compile (String name, String source) throws Exception {
		JavaCompiler javac = ToolProvider.getSystemJavaCompiler ();
		Map<String, ByteArrayOutputStream> out = new HashMap<> ();
		JavaFileManager files = new ForwardingJavaFileManager<JavaFileManager> (javac.getStandardFileManager (null, null, null)) {
			@Override public JavaFileObject getJavaFileForOutput (Location l, String n, JavaFileObject.Kind k, FileObject s) {
				return new SimpleJavaFileObject (URI.create ("mem:///" + n.replace ('.', '/') + k.extension), k) {
					@Override public OutputStream openOutputStream () {
						ByteArrayOutputStream b = new ByteArrayOutputStream ();
						out.put (n, b);
						return b;
					}
				};
			}
		};
		JavaFileObject src = new SimpleJavaFileObject (URI.create ("string:///" + name.replace ('.', '/') + ".java"), JavaFileObject.Kind.SOURCE) {
			@Override public CharSequence getCharContent (boolean ignore) { return source; }
		};
		StringWriter err = new StringWriter ();
		List<String> options = List.of ("-nowarn", "-proc:none", "-classpath", System.getProperty ("java.class.path"));
		if (!javac.getTask (err, files, null, options, null, List.of (src)).call ())
			throw new IllegalStateException (err + "\n" + source);
		return new ClassLoader (Host.class.getClassLoader ()) {
			@Override protected Class<?> findClass (String n) throws ClassNotFoundException {
				ByteArrayOutputStream b = out.get (n);
				if (b == null)
					throw new ClassNotFoundException (n);
				byte[] a = b.toByteArray ();
				return defineClass (n, a, 0, a.length);
			}
		}.loadClass (name);
	}

	// A boxed primitive as raw bits, and back.
	public static long bits (Object o) {
		if (o instanceof Boolean b) return b ? 1 : 0;
		if (o instanceof Character c) return c;
		if (o instanceof Float f) return Float.floatToRawIntBits (f);
		if (o instanceof Double d) return Double.doubleToRawLongBits (d);
		return o == null ? 0 : ((Number) o).longValue ();
	}

	public static Object box (long v, char type) {
		switch (type) {
		case 'Z': return v != 0;
		case 'B': return (byte) v;
		case 'C': return (char) v;
		case 'S': return (short) v;
		case 'I': return (int) v;
		case 'F': return Float.intBitsToFloat ((int) v);
		case 'D': return Double.longBitsToDouble (v);
		default: return v;
		}
	}
}
