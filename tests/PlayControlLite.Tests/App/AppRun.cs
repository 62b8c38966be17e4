// Runs the app the way the host does (OnCreate and every view action on one UI thread, which also runs the
// app's RunOnUiThread work) against speaker stand-ins started in-process, keeping the app's and the speakers' logs.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;
using Speaker;
using Xunit;

namespace PlayControlLite.Tests.App {

	sealed class AppRun : IDisposable {
		static int runs;
		static DateTime stopped; // when the last discovery run was told to stop

		static AppRun ()
		{
			// Invoking PlayListChanged with no handler throws inside the discovery loops.
			PlayDiscover.PlayListChanged += (s, e) => { };
			new Thread (() => {
				foreach (Action work in Activity.UiThreadQueue.GetConsumingEnumerable ())
					try { work (); } catch (Exception) { }
			}) { IsBackground = true }.Start ();
		}

		public readonly SpeakerDevice [] Devs;
		public MainActivity App;
		bool discovering, left;
		readonly TextWriter console = Console.Out, log;
		readonly StringWriter logText = new StringWriter ();
		readonly StringBuilder devLog = new StringBuilder ();

		// Waits until the last discovery run has ended, then starts the speakers (default: one group).
		public AppRun (params SpeakerDevice [] devs)
		{
			Quiet ();
			Devs = devs.Length > 0 ? devs : new [] { new SpeakerDevice (new [] { "Den " + ++runs }) };
			foreach (SpeakerDevice d in Devs) {
				d.Log = line => { lock (devLog) devLog.AppendLine (line); };
				d.Start ();
			}
			log = TextWriter.Synchronized (logText);
			Console.SetOut (log);
		}

		public SpeakerDevice Dev => Devs [0];
		public SpeakerGroup Group => Dev.Groups [0];
		public GroupStatus State => Dev.GroupState (Group.Id);
		public string Log { get { lock (log) return logText.ToString (); } }
		public string DevLog { get { lock (devLog) return devLog.ToString (); } }

		public static void WaitFor (Func<bool> done, string what)
		{
			DateTime end = DateTime.UtcNow.AddSeconds (15);
			while (!done ()) {
				Assert.True (DateTime.UtcNow < end, "timed out: " + what);
				Thread.Sleep (20);
			}
		}

		public void WaitLog (string text) => WaitFor (() => Log.Contains (text), "app log: " + text);
		public void WaitDev (string text) => WaitFor (() => DevLog.Contains (text), "speaker log: " + text);

		// A discovery's loops end at most their 5 s receive timeout after StopTask is set.
		static void Quiet ()
		{
			TimeSpan wait = stopped.AddSeconds (5.5) - DateTime.UtcNow;
			if (wait > TimeSpan.Zero)
				Thread.Sleep (wait);
		}

		public void AwaitDiscoveryEnd ()
		{
			WaitFor (() => MainActivity.StopTask, "discovery ends");
			stopped = DateTime.UtcNow;
			Quiet ();
		}

		public void Discover (PlayDiscover d)
		{
			discovering = true;
			MainActivity.StopTask = false;
			d.Discover ();
		}

		public static void Ui (Action action)
		{
			Exception error = null;
			var done = new ManualResetEventSlim ();
			Activity.UiThreadQueue.Add (() => {
				try { action (); } catch (TargetInvocationException e) { error = e.InnerException; } catch (Exception e) { error = e; }
				done.Set ();
			});
			Assert.True (done.Wait (15000), "UI thread busy");
			if (error != null)
				ExceptionDispatchInfo.Throw (error);
		}

		void Call (string method, params object [] args) =>
			typeof (Activity).GetMethod (method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke (App, args);

		public void Create ()
		{
			App = new MainActivity ();
			discovering = true;
			Ui (() => Call ("OnCreate", new object [1]));
		}

		public T View<T> (int id) where T : View => App.FindViewById<T> (id);

		public string [] Groups {
			get {
				IListAdapter a = View<ListView> (Resource.Id.groups).Adapter;
				return Enumerable.Range (0, a?.Count ?? 0).Select (i => (string) a.GetItem (i)).ToArray ();
			}
		}

		public void Tap (int id) => Ui (() => View<View> (id).PerformClick ());
		public void Seek (int id, int value) => Ui (() => View<SeekBar> (id).Seek (value));
		public void Type (int id, string text) => Ui (() => View<TextView> (id).Text = text);

		// Starts the app and chooses this run's group in its list (other speakers may answer too).
		public void Choose ()
		{
			Create ();
			WaitFor (() => Groups.Contains (Group.Name), "group listed");
			Ui (() => View<ListView> (Resource.Id.groups).PerformItemClick (null, Array.IndexOf (Groups, Group.Name), 0));
		}

		public void Leave ()
		{
			left = true;
			Ui (() => Call ("OnDestroy"));
		}

		public void Dispose ()
		{
			try {
				if (App != null && !left)
					Leave ();
			} finally {
				if (discovering) {
					MainActivity.StopTask = true;
					stopped = DateTime.UtcNow;
				}
				foreach (SpeakerDevice d in Devs)
					d.Dispose ();
				Console.SetOut (console);
			}
		}
	}
}
