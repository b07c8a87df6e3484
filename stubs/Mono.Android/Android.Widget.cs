// Stand-in of the Android platform API (Mono.Android), not Android's code: the widgets the app
// uses, written from its calls.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0 }
	public enum TranscriptMode { Normal = 1 }
	public enum ToastLength { Short = 0, Long = 1 }

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }

		public string Text { get; set; } = "";
		internal Color? BarvaTextu;
		public float TextSize { get; set; }
		public GravityFlags Gravity { get; set; }

		public void SetTextColor (Color color) => BarvaTextu = color;
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
	}

	public class CheckBox : Button
	{
		public CheckBox (Context context) : base (context) { }

		public bool Checked { get; set; }

		public override bool PerformClick ()
		{
			Checked = !Checked;
			return base.PerformClick ();
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }

		public Orientation Orientation { get; set; }

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public float Weight;

			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) => Weight = weight;
		}
	}

	public class AdapterView : ViewGroup
	{
		public AdapterView (Context context) : base (context) { }

		public class ItemClickEventArgs : EventArgs
		{
			public int Position { get; }

			public ItemClickEventArgs (int position) => Position = position;
		}
	}

	public abstract class BaseExpandableListAdapter
	{
		public abstract View GetGroupView (int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
		public abstract View GetChildView (int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
		public abstract int GetChildrenCount (int groupPosition);
		public abstract int GroupCount { get; }
		public abstract Java.Lang.Object GetChild (int groupPosition, int childPosition);
		public abstract long GetChildId (int groupPosition, int childPosition);
		public abstract Java.Lang.Object GetGroup (int groupPosition);
		public abstract long GetGroupId (int groupPosition);
		public abstract bool IsChildSelectable (int groupPosition, int childPosition);
		public abstract bool HasStableIds { get; }
	}

	/// <summary>The rows are built through the adapter each time the list is drawn, and kept as its children.</summary>
	public class ExpandableListView : AdapterView
	{
		const long PrazdnaPozice = 0x00000000FFFFFFFFL, MaskaSkupiny = 0x7FFFFFFF00000000L;

		internal BaseExpandableListAdapter Adapter;
		internal readonly HashSet<int> Rozbalene = new HashSet<int> ();
		internal readonly List<string> Radky = new List<string> ();

		public ExpandableListView (Context context) : base (context) { }

		public TranscriptMode TranscriptMode { get; set; }

		public void SetGroupIndicator (Drawable groupIndicator) { }

		/// <summary>A new adapter shows every group collapsed.</summary>
		public void SetAdapter (BaseExpandableListAdapter adapter)
		{
			Adapter = adapter;
			Rozbalene.Clear ();
		}

		/// <summary>
		/// Empty here: the list neither scrolls nor selects, unlike Android.
		/// </summary>
		public void SetSelection (int position) { }

		internal void Prepni (int skupina)
		{
			if (!Rozbalene.Remove (skupina))
				Rozbalene.Add (skupina);
		}

		internal void Vykresli ()
		{
			Deti.Clear ();
			Radky.Clear ();
			for (int i = 0; Adapter != null && i < Adapter.GroupCount; i++) {
				bool rozbalena = Rozbalene.Contains (i);
				// convertView is always null, so each row is built anew, where Android hands back
				// recycled rows.
				Deti.Add (Adapter.GetGroupView (i, rozbalena, null, this));
				Radky.Add ("group " + i + (rozbalena ? " (expanded)" : ""));
				for (int j = 0; rozbalena && j < Adapter.GetChildrenCount (i); j++) {
					Deti.Add (Adapter.GetChildView (i, j, j == Adapter.GetChildrenCount (i) - 1, null, this));
					Radky.Add ("child " + i + "." + j);
				}
			}
		}

		internal static long PoziceSkupiny (int skupina) => ((long)skupina << 32) & MaskaSkupiny;

		public static int GetPackedPositionGroup (long packedPosition) =>
			packedPosition == PrazdnaPozice ? -1 : (int)((packedPosition & MaskaSkupiny) >> 32);

		public class ExpandableListContextMenuInfo : IContextMenuContextMenuInfo
		{
			public long PackedPosition { get; }

			/// <summary>
			/// Only the packed position is kept; targetView and id are dropped.
			/// </summary>
			public ExpandableListContextMenuInfo (View targetView, long packedPosition, long id) => PackedPosition = packedPosition;
		}
	}

	public class Toast
	{
		readonly string text;

		Toast (string text) => this.text = text;

		/// <summary>
		/// Context and duration are ignored: the text shows once in the next printed screen,
		/// whether Short or Long.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);

		public void Show () => Host.Toasty.Add (text);
	}

	public class PopupMenu
	{
		readonly Menu menu = new Menu ();

		public PopupMenu (Context context, View anchor) { }

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public void Inflate (int menuRes)
		{
			// Only titles are read: each item gets ItemId 0, where Android takes each item's
			// android:id.
			foreach (string titulek in Host.PolozkyMenu (menuRes))
				menu.Add (0, 0, menu.Polozky.Count, titulek);
		}

		public void Show () => Host.UkazMenu (menu, polozka => MenuItemClick?.Invoke (this, new MenuItemClickEventArgs (polozka)));

		public class MenuItemClickEventArgs : EventArgs
		{
			public IMenuItem Item { get; }

			public MenuItemClickEventArgs (IMenuItem item) => Item = item;
		}
	}
}
