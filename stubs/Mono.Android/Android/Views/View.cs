// Stand-in for Android.Views.View (plain C#, no JNI): an id and click listeners; the host taps it.
using System;

namespace Android.Views {

	public class View {
		public int Id { get; set; }

		public event EventHandler Click;

		public virtual bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}
	}
}
