// Stand-ins for Android.Widget.AdapterView, ListView, IListAdapter and ArrayAdapter<T> (plain C#, no JNI):
// a list of items the host prints numbered and picks by position.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget {

	public abstract class AdapterView : View {
		public event EventHandler<ItemClickEventArgs> ItemClick;

		public bool PerformItemClick (View view, int position, long id)
		{
			ItemClick?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return ItemClick != null;
		}

		public class ItemClickEventArgs : EventArgs {
			/// <summary>
			/// Keeps only the position; Xamarin.Android's args also expose the parent, view and id
			/// passed here.
			/// </summary>
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Position = position;
			}

			public int Position { get; }
		}
	}

	public class ListView : AdapterView {
		public IListAdapter Adapter { get; set; }

		public override string ToString () =>
			string.Concat (Enumerable.Range (0, Adapter?.Count ?? 0).Select (i => "\n  " + i + ": " + Adapter.GetItem (i)));
	}

	public interface IListAdapter {
		int Count { get; }
		object GetItem (int position);
	}

	public class ArrayAdapter<T> : IListAdapter {
		readonly IList<T> items;

		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects)
		{
			items = objects;
		}

		public int Count => items.Count;

		public object GetItem (int position) => items [position];
	}
}
