// Stand-in for Android.Util.Log (plain C#): writes logcat-style "I/tag: message" lines to standard output.
using System;

namespace Android.Util {

	public static class Log {
		static readonly object gate = new object ();

		static int Write (char priority, string tag, string msg)
		{
			string line = priority + "/" + tag + ": " + msg;
			lock (gate) {
				Console.Out.WriteLine (line);
				Console.Out.Flush ();
			}
			return line.Length;
		}

		public static int Info (string tag, string msg) => Write ('I', tag, msg);
		public static int Error (string tag, string msg) => Write ('E', tag, msg);
	}
}
