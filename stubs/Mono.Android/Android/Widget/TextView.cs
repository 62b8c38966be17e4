// Stand-ins for Android.Widget.TextView, Button and EditText (plain C#, no JNI): a text the host prints or types.
namespace Android.Widget {

	public class TextView : Android.Views.View {
		public string Text { get; set; } = "";

		public override string ToString () => Text;
	}

	public class Button : TextView {
	}

	public class EditText : TextView {
		public override string ToString () => "[" + Text + "]";
	}
}
