// Stand-ins for Android.Widget.CompoundButton and CheckBox (plain C#, no JNI): a tap toggles Checked, then clicks.
namespace Android.Widget {

	public abstract class CompoundButton : Button {
		public bool Checked { get; set; }

		public override bool PerformClick ()
		{
			Checked = !Checked;
			return base.PerformClick ();
		}

		public override string ToString () => Text + (Checked ? " [x]" : " [ ]");
	}

	public class CheckBox : CompoundButton {
	}
}
