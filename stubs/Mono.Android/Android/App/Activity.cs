// Stand-in for Android.App.Activity (plain C#, no JNI): inflates the app's layout XML into stand-in views
// and hands work to the host's one UI thread.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App {

	public class Activity : Context {
		/// <summary>Work for the host's UI thread, which runs each item in turn.</summary>
		public static readonly BlockingCollection<Action> UiThreadQueue = new BlockingCollection<Action> ();

		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
		readonly List<View> views = new List<View> ();

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		// Reads Resources/layout/<name>.xml, name = the app's Resource.Layout field of this value. Each element
		// with an "@+id/x" id becomes the Android.Widget view its element names, with Id = Resource.Id.x and
		// the android: attributes that match its properties (text, max, progress).
		public void SetContentView (int layoutResID)
		{
			Type [] resource = GetType ().Assembly.GetTypes ().Where (t => t.DeclaringType?.Name == "Resource").ToArray ();
			string name = resource.First (t => t.Name == "Layout").GetFields ().First (f => (int) f.GetValue (null) == layoutResID).Name;
			Type ids = resource.First (t => t.Name == "Id");
			views.Clear ();
			foreach (XElement e in XDocument.Load (Path.Combine (AppContext.BaseDirectory, "Resources", "layout", name + ".xml")).Descendants ()) {
				string id = (string) e.Attribute (android + "id");
				if (id == null)
					continue;
				View view = (View) Activator.CreateInstance (typeof (View).Assembly.GetType ("Android.Widget." + e.Name.LocalName, true));
				view.Id = (int) ids.GetField (id.Substring (id.IndexOf ('/') + 1)).GetValue (null);
				foreach (XAttribute a in e.Attributes ().Where (a => a.Name.Namespace == android && a.Name.LocalName != "id")) {
					PropertyInfo p = view.GetType ().GetProperty (a.Name.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
					if (p != null && p.CanWrite)
						p.SetValue (view, Convert.ChangeType (a.Value, p.PropertyType));
				}
				views.Add (view);
			}
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T) views.Find (v => v.Id == id);
		}

		public void RunOnUiThread (Action action)
		{
			UiThreadQueue.Add (action);
		}
	}
}
