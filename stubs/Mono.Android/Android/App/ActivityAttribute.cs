// Stand-in for Android.App.ActivityAttribute (plain C#): the host starts the class marked MainLauncher.
using System;

namespace Android.App {

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public sealed class ActivityAttribute : Attribute {
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
	}
}
