// Stand-in of the Android platform API (Mono.Android), not Android's code: views, menus and keys,
// written from the app's calls. Nothing is drawn; the device prints the view tree instead.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views.Animations;

namespace Android.Views
{
	public class View
	{
		internal readonly Context Kontext;
		internal int? PozadiZdroj;
		internal Color? PozadiBarva;
		internal bool KontextoveMenu;
		internal int[] Odsazeni = new int [4];

		public View (Context context) => Kontext = context;

		public int Id { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool Clickable { get; set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		/// <summary>
		/// Android gives null until the view is attached to a window; here a view built with an
		/// activity has that activity's token at once.
		/// </summary>
		public IBinder WindowToken => (Kontext as Activity)?.Okno;

		public event EventHandler Click;
		public event EventHandler<KeyEventArgs> KeyPress;

		public void SetBackgroundColor (Color color)
		{
			PozadiBarva = color;
			PozadiZdroj = null;
		}

		/// <summary>Throws, as Android does, for a drawable that has no file.</summary>
		public void SetBackgroundResource (int resid)
		{
			Host.NajdiSoubor ("drawable", resid);
			PozadiZdroj = resid;
			PozadiBarva = null;
		}

		public void SetPadding (int left, int top, int right, int bottom) => Odsazeni = new [] { left, top, right, bottom };

		/// <summary>No renderer runs here, so an animation has nothing to move.</summary>
		public void StartAnimation (Animation animation) { }

		public T FindViewById<T> (int id) where T : View => Najdi (id) as T;
		internal virtual View Najdi (int id) => Id == id ? this : null;

		public bool RequestFocus ()
		{
			// Focus moves and true is returned even for a view that is not focusable, where
			// Android's RequestFocus returns false.
			if (Kontext is Activity a)
				a.Zamereny = this;
			return true;
		}

		public virtual bool PerformClick ()
		{
			if (Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		/// <summary>A key to this view; true where a KeyPress handler took it.</summary>
		internal bool Klavesa (KeyEvent e)
		{
			var args = new KeyEventArgs { KeyCode = e.KeyCode, Event = e };
			KeyPress?.Invoke (this, args);
			return args.Handled;
		}

		public class KeyEventArgs : EventArgs
		{
			public bool Handled { get; set; }
			public Keycode KeyCode { get; internal set; }
			public KeyEvent Event { get; internal set; }
		}
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Deti = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		/// <summary>
		/// There is no parent check: Android throws when the child already has a parent, but this
		/// adds it again.
		/// </summary>
		public void AddView (View child) => Deti.Add (child);

		internal override View Najdi (int id) => base.Najdi (id) ?? Deti.Select (d => d.Najdi (id)).FirstOrDefault (v => v != null);

		public class LayoutParams
		{
			public const int MatchParent = -1, FillParent = -1, WrapContent = -2;
			public int Width, Height;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}
		}
	}

	public class LayoutInflater
	{
		readonly Context kontext;

		internal LayoutInflater (Context context) => kontext = context;

		/// <summary>
		/// With a root, Android returns the root; here the inflated view is returned either way.
		/// </summary>
		public View Inflate (int resource, ViewGroup root)
		{
			View view = Host.Nafoukni (kontext, resource);
			root?.AddView (view);
			return view;
		}
	}

	public enum Keycode { Enter = 66 }
	public enum KeyEventActions { Down = 0, Up = 1 }
	[Flags] public enum GravityFlags { Right = 5 }

	public class KeyEvent
	{
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }

		public KeyEvent (KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}
	}

	public interface IContextMenuContextMenuInfo { }

	public interface IMenuItem
	{
		int ItemId { get; }
		string TitleFormatted { get; }
		IContextMenuContextMenuInfo MenuInfo { get; }
	}

	public interface IContextMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
	}

	/// <summary>A popup or context menu: its items in order.</summary>
	internal class Menu : IContextMenu
	{
		internal readonly List<MenuItem> Polozky = new List<MenuItem> ();

		/// <summary>
		/// groupId and order are ignored, so items stay in call order, unlike Android, which sorts
		/// by order.
		/// </summary>
		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var polozka = new MenuItem { ItemId = itemId, TitleFormatted = title };
			Polozky.Add (polozka);
			return polozka;
		}
	}

	internal class MenuItem : IMenuItem
	{
		public int ItemId { get; set; }
		public string TitleFormatted { get; set; }
		public IContextMenuContextMenuInfo MenuInfo { get; set; }
	}
}

namespace Android.Views.Animations
{
	public abstract class Animation
	{
		public long Duration { get; set; }
	}

	public class TranslateAnimation : Animation
	{
		public TranslateAnimation (float fromXDelta, float toXDelta, float fromYDelta, float toYDelta) { }
	}
}

namespace Android.Views.InputMethods
{
	[Flags] public enum ShowFlags { Forced = 2 }
	[Flags] public enum HideSoftInputFlags { ImplicitOnly = 1 }

	/// <summary>The soft keyboard: only whether it shows.</summary>
	public class InputMethodManager
	{
		internal bool Zobrazena;

		public bool ShowSoftInput (View view, ShowFlags flags) => Zobrazena = true;
		public void ToggleSoftInput (ShowFlags showFlags, HideSoftInputFlags hideFlags) => Zobrazena = !Zobrazena;
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags)
		{
			bool bylaZobrazena = Zobrazena;
			Zobrazena = false;
			return bylaZobrazena;
		}
	}
}
