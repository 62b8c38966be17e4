// Stand-in for the Android host: starts the app's launcher activity on one UI thread, delivers the actions
// read from standard input to its views (tap <id>, item <list id> <n>, seek <id> <value>, type <id> <text>,
// back; end of input = back) and prints the screen after each action and each RunOnUiThread.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;

static class Program {
	static Activity activity;
	static Type ids;

	static void Main ()
	{
		Assembly app = Assembly.Load ("PlayControlLite");
		Type launcher = app.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
		ids = app.GetTypes ().First (t => t.Name == "Id" && t.DeclaringType?.Name == "Resource");
		activity = (Activity) Activator.CreateInstance (launcher);
		// Only OnCreate is called, with a null Bundle as on a fresh Android launch. Android would
		// also call OnStart and OnResume, which this host never does.
		Activity.UiThreadQueue.Add (() => Call ("OnCreate", new object [1]));
		new Thread (() => {
			string line;
			while ((line = Console.ReadLine ()) != null && line.Trim () != "back")
				if (line.Trim () != "") {
					string action = line.Trim ();
					Activity.UiThreadQueue.Add (() => Act (action));
				}
			Activity.UiThreadQueue.Add (() => {
				Console.Out.WriteLine ("> back");
				// Back calls only OnDestroy and then ends the process, whereas Android calls
				// OnPause and OnStop first.
				Call ("OnDestroy");
				Environment.Exit (0);
			});
		}) { IsBackground = true }.Start ();
		foreach (Action work in Activity.UiThreadQueue.GetConsumingEnumerable ()) {
			try {
				work ();
			} catch (Exception e) {
				e = e is TargetInvocationException ? e.InnerException : e;
				Console.Out.WriteLine ("! " + e.GetType ().Name + ": " + e.Message);
			}
			Print ();
		}
	}

	static void Call (string method, params object [] args)
	{
		typeof (Activity).GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (activity, args);
	}

	static void Act (string action)
	{
		Console.Out.WriteLine ("> " + action);
		string [] word = action.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		FieldInfo id = word.Length > 1 ? ids.GetField (word [1]) : null;
		View view = id == null ? null : activity.FindViewById<View> ((int) id.GetValue (null));
		if (view == null)
			throw new ArgumentException ("no view " + (word.Length > 1 ? word [1] : ""));
		switch (word [0]) {
		case "tap": view.PerformClick (); break;
		case "item": ((AdapterView) view).PerformItemClick (null, int.Parse (word [2]), int.Parse (word [2])); break;
		case "seek": ((SeekBar) view).Seek (int.Parse (word [2])); break;
		case "type": ((TextView) view).Text = word.Length > 2 ? word [2] : ""; break;
		default: throw new ArgumentException ("unknown action " + word [0]);
		}
	}

	static void Print ()
	{
		StringBuilder screen = new StringBuilder ("---- screen\n");
		foreach (FieldInfo id in ids.GetFields ()) {
			View view = activity.FindViewById<View> ((int) id.GetValue (null));
			if (view != null)
				screen.Append (id.Name).Append (": ").Append (view).Append ('\n');
		}
		Console.Out.Write (screen.ToString ());
		Console.Out.Flush ();
	}
}
