// Stand-in of the phone: no Android device or emulator runs here. It starts the app's launcher
// activity on the Mono.Android stand-in, takes typed touches one a line on standard input, and
// after each, once the app is idle, prints the top screen to standard output.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;

static class Program
{
	const string KonecObrazovky = "##";

	static int Main (string [] args)
	{
		string domov = Volba (args, "--home") ?? "device-home";
		string proxy = Volba (args, "--proxy") ?? Environment.GetEnvironmentVariable ("http_proxy");

		// The phone's language, cs-CZ unless --locale names another.
		var jazyk = new CultureInfo (Volba (args, "--locale") ?? "cs-CZ");
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = jazyk;
		CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = jazyk;
		// The app's private folder, SpecialFolder.Personal ($HOME/Documents), kept from run to run.
		Directory.CreateDirectory (Path.Combine (domov, "Documents"));
		Environment.SetEnvironmentVariable ("HOME", Path.GetFullPath (domov));
		if (!string.IsNullOrEmpty (proxy))
			WebRequest.DefaultWebProxy = new WebProxy (proxy);
		Console.OutputEncoding = Console.InputEncoding = new UTF8Encoding (false);

		Host.Aplikace = Directory.GetFiles (AppContext.BaseDirectory, "*.dll").Select (Assembly.LoadFrom)
			.First (a => a.GetReferencedAssemblies ().Any (r => r.Name == "Mono.Android") && Spoustec (a) != null);
		Type spoustec = Spoustec (Host.Aplikace);
		Looper.Main.Zarad (() => Host.Spust (spoustec));

		for (string prikaz = "screen"; ; prikaz = Console.ReadLine ()) {
			if (prikaz == null || prikaz.Trim () == "quit")
				return 0;
			string odpoved = null;
			Looper.Main.Send (_ => odpoved = Proved (prikaz.Trim ()), null);
			CekejNaKlid ();
			if (Looper.Main.Chyba != null) {
				Console.WriteLine ("app crashed: " + Looper.Main.Chyba);
				return 1;
			}
			string obrazovka = null;
			Looper.Main.Send (_ => obrazovka = Obrazovka (), null);
			Console.Write ((odpoved != null ? odpoved + "\n" : "") + obrazovka + KonecObrazovky + "\n");
			if (Host.Ukoncena)
				return 0;
		}
	}

	static string Volba (string [] args, string nazev)
	{
		int i = Array.IndexOf (args, nazev);
		return i >= 0 && i + 1 < args.Length ? args [i + 1] : null;
	}

	static Type Spoustec (Assembly a) =>
		a.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);

	/// <summary>Idle: the UI queue empty, no download in flight and no queued work left to post, for a few looks running.</summary>
	static void CekejNaKlid ()
	{
		DateTime konec = DateTime.Now.AddSeconds (30);
		for (int klid = 0; klid < 5 && DateTime.Now < konec;) {
			Thread.Sleep (30);
			klid = Looper.Main.Necinny && ThreadPool.PendingWorkItemCount == 0 ? klid + 1 : 0;
		}
	}

	/// <summary>Runs one command on the UI thread; returns what the device says of it, if anything.</summary>
	static string Proved (string prikaz)
	{
		string [] casti = prikaz.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		string slovo = casti.FirstOrDefault () ?? "";
		string arg = casti.Length > 1 ? prikaz.Substring (prikaz.IndexOf (' ') + 1) : "";
		Activity horni = Host.Horni;
		ExpandableListView seznam = horni?.Obsah == null ? null : Views (horni.Obsah).OfType<ExpandableListView> ().FirstOrDefault ();
		switch (slovo) {
		case "screen":
			return null;
		case "tap":
		case "type":
			View view = Views (horni?.Obsah).FirstOrDefault (v => v.Id != 0 && Host.Nazev ("Id", v.Id) == casti [1]);
			if (view == null)
				return "no view " + casti [1];
			// Text is replaced at once and focus moved, with no key or text-change events, whereas
			// typing on a phone reaches the view key by key.
			if (slovo == "type") {
				((TextView)view).Text = casti.Length > 2 ? casti [2] : "";
				view.RequestFocus ();
				return null;
			}
			if (!view.Enabled)
				return casti [1] + " is not enabled";
			horni.OnUserInteraction ();
			view.PerformClick ();
			return null;
		case "enter":
			// Down and Up both go to the focused view's KeyPress; an unhandled Down falls to the
			// activity's OnKeyDown, but an unhandled Up reaches no OnKeyUp as it would on Android.
			foreach (KeyEventActions akce in new [] { KeyEventActions.Down, KeyEventActions.Up }) {
				var udalost = new KeyEvent (akce, Keycode.Enter);
				if (horni.Zamereny?.Klavesa (udalost) != true && akce == KeyEventActions.Down)
					horni.OnKeyDown (Keycode.Enter, udalost);
			}
			return null;
		case "group":
		case "hold":
			int skupina = int.Parse (arg);
			if (seznam?.Adapter == null || skupina < 0 || skupina >= seznam.Adapter.GroupCount)
				return "no group " + arg;
			if (slovo == "group")
				seznam.Prepni (skupina);
			else if (seznam.KontextoveMenu) {
				var info = new ExpandableListView.ExpandableListContextMenuInfo (null, ExpandableListView.PoziceSkupiny (skupina), skupina);
				var menu = new Android.Views.Menu ();
				horni.OnCreateContextMenu (menu, seznam, info);
				menu.Polozky.ForEach (p => p.MenuInfo = info);
				if (menu.Polozky.Count > 0)
					Host.UkazMenu (menu, p => horni.OnContextItemSelected (p));
			}
			return null;
		case "choose":
			IMenuItem polozka = Host.OtevreneMenu?.Polozky.FirstOrDefault (p => p.TitleFormatted == arg);
			if (polozka == null)
				return "no menu item " + arg;
			Action<IMenuItem> volba = Host.VolbaMenu;
			Host.OtevreneMenu = null;
			volba (polozka);
			return null;
		case "back":
			ProgressDialog dialog = Host.Dialogy.LastOrDefault (d => d.Zobrazen);
			if (Host.OtevreneMenu != null)
				Host.OtevreneMenu = null;
			else if (dialog != null) {
				if (dialog.Zrusitelny)
					dialog.Cancel ();
			} else
				horni?.OnBackPressed ();
			return null;
		case "gps":
			var poloha = new Location ("gps") {
				Latitude = double.Parse (casti [1], CultureInfo.InvariantCulture),
				Longitude = double.Parse (casti [2], CultureInfo.InvariantCulture)
			};
			foreach (var posluchac in Host.Posluchaci.Where (p => p.Value == "gps" && Host.Gps).ToList ())
				posluchac.Key.OnLocationChanged (poloha);
			return null;
		case "location":
			// Listeners get no OnProviderDisabled or OnProviderEnabled when this switches, unlike
			// Android; it only gates later gps fixes and which provider GetBestProvider names.
			Host.Gps = arg == "on";
			return null;
		case "network":
			// Only ActiveNetworkInfo follows this switch: no connectivity broadcast is sent, and
			// downloads still go out over the host's network.
			Host.Sit = arg == "on";
			return null;
		}
		return "unknown command: " + prikaz;
	}

	static System.Collections.Generic.IEnumerable<View> Views (View koren)
	{
		if (koren == null)
			yield break;
		yield return koren;
		if (koren is ViewGroup skupina)
			foreach (View v in skupina.Deti.ToList ().SelectMany (Views))
				yield return v;
	}

	/// <summary>The top screen: its label, view tree, list rows, then what shows over it and what it opened.</summary>
	static string Obrazovka ()
	{
		var sb = new StringBuilder ();
		Activity horni = Host.Horni;
		if (horni == null)
			sb.Append ("app ended\n");
		else {
			sb.Append ("== " + horni.GetType ().Name + " \"" + Host.Atribut (horni).Label + "\" ==\n");
			Vypis (sb, horni.Obsah, 0);
		}
		foreach (ProgressDialog d in Host.Dialogy)
			sb.Append ("progress: " + d.Titulek + " - " + d.Zprava + (d.Zobrazen ? " [open]" : " [closed]") + "\n");
		Host.Dialogy.RemoveAll (d => !d.Zobrazen);
		if (Host.OtevreneMenu != null)
			sb.Append ("menu: " + string.Join (" | ", Host.OtevreneMenu.Polozky.Select (p => p.TitleFormatted)) + "\n");
		Host.Toasty.ForEach (t => sb.Append ("toast: " + t + "\n"));
		Host.Otevrene.ForEach (o => sb.Append ("open: " + Text (o) + "\n"));
		Host.Toasty.Clear ();
		Host.Otevrene.Clear ();
		return sb.ToString ();
	}

	static string Text (string s) => s.Replace ("\r", "").Replace ("\n", "\\n");

	static void Vypis (StringBuilder sb, View v, int hloubka)
	{
		if (v == null)
			return;
		sb.Append (new string (' ', 2 * hloubka) + (v.Id != 0 ? Host.Nazev ("Id", v.Id) : v.GetType ().Name));
		if (v is TextView tv && tv.Text != "")
			sb.Append (" \"" + Text (tv.Text) + "\"");
		if (v is CheckBox cb)
			sb.Append (cb.Checked ? " [x]" : " [ ]");
		if (v.PozadiZdroj != null)
			sb.Append (" bg=" + Host.Nazev ("Drawable", v.PozadiZdroj.Value));
		if (v.PozadiBarva != null)
			sb.Append (" bg=" + v.PozadiBarva);
		if (v is TextView t && t.BarvaTextu != null)
			sb.Append (" color=" + t.BarvaTextu);
		if (!v.Enabled)
			sb.Append (" disabled");
		sb.Append ('\n');
		if (v is ExpandableListView seznam) {
			seznam.Vykresli ();
			for (int i = 0; i < seznam.Deti.Count; i++) {
				sb.Append (new string (' ', 2 * hloubka + 2) + seznam.Radky [i] + "\n");
				Vypis (sb, seznam.Deti [i], hloubka + 2);
			}
		} else if (v is ViewGroup g)
			g.Deti.ForEach (d => Vypis (sb, d, hloubka + 1));
	}
}
