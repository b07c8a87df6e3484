// Stand-in of the Android platform API (Mono.Android), not Android's code: activities, dialogs
// and the context they run in, written from the app's calls.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
	}

	public class Activity : Context
	{
		internal View Obsah, Zamereny;
		internal bool Konci, Obnovena, Zastavena;
		internal readonly IBinder Okno = new Binder ();

		public LayoutInflater LayoutInflater => new LayoutInflater (this);
		public PackageManager PackageManager => new PackageManager ();

		protected internal virtual void OnCreate (Bundle savedInstanceState) { }
		protected internal virtual void OnStart () { }
		protected internal virtual void OnRestart () { }
		protected internal virtual void OnResume () { }
		protected internal virtual void OnPause () { }
		protected internal virtual void OnStop () { }
		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e) => false;
		public virtual void OnUserInteraction () { }
		public virtual void OnContentChanged () { }
		public virtual void OnConfigurationChanged (Configuration newConfig) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }
		public virtual bool OnContextItemSelected (IMenuItem item) => false;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;

		public void SetContentView (int layoutResID)
		{
			Obsah = Host.Nafoukni (this, layoutResID);
			OnContentChanged ();
		}

		public T FindViewById<T> (int id) where T : View => Obsah?.Najdi (id) as T;

		public void RegisterForContextMenu (View view) => view.KontextoveMenu = true;

		public void RunOnUiThread (Action action)
		{
			if (Looper.Main.JeVlakno)
				action ();
			else
				Looper.Main.Zarad (action);
		}

		/// <summary>Takes the activity off the stack once the current message is handled.</summary>
		public void Finish ()
		{
			Konci = true;
			Looper.Main.Zarad (() => Host.Odstran (this));
		}
	}

	public class ProgressDialog
	{
		internal string Titulek, Zprava;
		internal bool Zobrazen, Zrusitelny = true;

		public int Max { get; set; }
		public event EventHandler DismissEvent;

		public static ProgressDialog Show (Context context, string title, string message)
		{
			// The context is ignored: the dialog is only listed in Host.Dialogy for the printed
			// screen, not shown over an activity window as on Android.
			var dialog = new ProgressDialog { Titulek = title, Zprava = message, Zobrazen = true };
			Host.Dialogy.Add (dialog);
			return dialog;
		}

		public void SetCancelable (bool flag) => Zrusitelny = flag;

		/// <summary>Closes the dialog on the UI thread, whichever thread calls it.</summary>
		public void Dismiss ()
		{
			if (!Looper.Main.JeVlakno) {
				Looper.Main.Zarad (Dismiss);
				return;
			}
			if (!Zobrazen)
				return;
			Zobrazen = false;
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// No cancel event fires here, unlike Android's Cancel, which notifies its cancel listener
		/// before dismissing; only DismissEvent is raised.
		/// </summary>
		public void Cancel () => Dismiss ();
	}
}

namespace Android.Content
{
	public abstract class Context
	{
		public const string LocationService = "location";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";

		static readonly Android.Locations.LocationManager poloha = new Android.Locations.LocationManager ();
		static readonly Android.Net.ConnectivityManager sit = new Android.Net.ConnectivityManager ();
		static readonly Android.Views.InputMethods.InputMethodManager klavesnice = new Android.Views.InputMethods.InputMethodManager ();

		public Resources Resources => new Resources ();

		public object GetSystemService (string name) => name switch {
			LocationService => poloha,
			ConnectivityService => sit,
			InputMethodService => klavesnice,
			_ => null
		};

		public void StartActivity (Type type) => Looper.Main.Zarad (() => Android.App.Host.Spust (type));

		/// <summary>No browser, map or store app is on the device: a view intent shows the address it would open.</summary>
		public void StartActivity (Intent intent)
		{
			if (intent == null)
				throw new ArgumentNullException (nameof (intent));
			if (intent.Action != Intent.ActionView)
				throw new ActivityNotFoundException ("No Activity found to handle " + intent.Action);
			Android.App.Host.Otevrene.Add (intent.Data.ToString ());
		}
	}

	public class ActivityNotFoundException : Exception
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";
		public string Action { get; }
		public Android.Net.Uri Data { get; }

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}
	}
}

namespace Android.Content.PM
{
	public class PackageManager
	{
		/// <summary>No other app is installed on the device.</summary>
		public Intent GetLaunchIntentForPackage (string packageName) => null;
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		public class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message) { }
		}

		public string GetString (int id) => Android.App.Host.Retezec (id);
		public string GetText (int id) => Android.App.Host.Retezec (id);
	}

	public enum KeyboardHidden { Yes = 2 }

	public class Configuration
	{
		public KeyboardHidden KeyboardHidden { get; set; }
	}
}
