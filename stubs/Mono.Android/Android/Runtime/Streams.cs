// Stand-in for Xamarin.Android's InputStreamAdapter (a Java InputStream reading a .NET Stream) and InputStreamInvoker (a .NET Stream reading a Java InputStream).
using System;
using System.IO;

namespace Android.Runtime {

	public class InputStreamAdapter : Java.IO.InputStream {
		public Stream BaseStream { get; }

		public InputStreamAdapter (Stream stream)
		{
			BaseStream = stream;
		}

		public override int Read () => BaseStream.ReadByte ();

		public override int Read (byte [] bytes, int offset, int length)
		{
			int n = BaseStream.Read (bytes, offset, length);
			return n == 0 && length > 0 ? -1 : n;
		}

		public override void Close () => BaseStream.Close ();

		public static IntPtr ToLocalJniHandle (Stream value) => value == null ? IntPtr.Zero :
			JNIEnv.ToLocalJniHandle (value is InputStreamInvoker i ? i.BaseInputStream : new InputStreamAdapter (value));
	}

	public class InputStreamInvoker : Stream {
		public Java.IO.InputStream BaseInputStream { get; }

		public InputStreamInvoker (Java.IO.InputStream stream)
		{
			BaseInputStream = stream ?? throw new ArgumentNullException (nameof (stream));
		}

		// An adapter's Java stream gives back the .NET stream it reads.
		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => handle == IntPtr.Zero ? null :
			Java.Lang.Object.GetObject<Java.IO.InputStream> (handle, transfer) switch {
				InputStreamAdapter adapter => adapter.BaseStream,
				Java.IO.InputStream stream => new InputStreamInvoker (stream),
			};

		public override int Read (byte [] buffer, int offset, int count) => Math.Max (0, BaseInputStream.Read (buffer, offset, count));

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				BaseInputStream.Close ();
			base.Dispose (disposing);
		}

		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => throw new NotSupportedException ();
		public override long Position { get => throw new NotSupportedException (); set => throw new NotSupportedException (); }
		public override void Flush () { }
		public override long Seek (long offset, SeekOrigin origin) => throw new NotSupportedException ();
		public override void SetLength (long value) => throw new NotSupportedException ();
		public override void Write (byte [] buffer, int offset, int count) => throw new NotSupportedException ();
	}
}
