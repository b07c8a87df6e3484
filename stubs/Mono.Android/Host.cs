// Stand-in of the Android platform API (Mono.Android), not Android's code: the part of the
// system that runs the app's activities on one UI thread and reads its resources.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Locations;
using Android.Views;
using Android.Widget;

namespace Android.OS
{
	/// <summary>The UI thread: a message queue, and the SynchronizationContext that async operations post back to.</summary>
	internal sealed class Looper : SynchronizationContext
	{
		internal static readonly Looper Main = new Looper ();
		readonly BlockingCollection<Action> fronta = new BlockingCollection<Action> ();
		readonly Thread vlakno;
		int cekajici, rozbehnute;
		internal Exception Chyba;

		Looper ()
		{
			vlakno = new Thread (Smycka) { IsBackground = true, Name = "main" };
			vlakno.Start ();
		}

		void Smycka ()
		{
			SetSynchronizationContext (this);
			// An exception from a message, which would kill the app on Android, is kept in Chyba
			// (only the first one), and the loop goes on; Program checks Chyba after each command.
			foreach (Action zprava in fronta.GetConsumingEnumerable ()) {
				try {
					zprava ();
				} catch (Exception e) {
					Chyba ??= e;
				} finally {
					Interlocked.Decrement (ref cekajici);
				}
			}
		}

		internal bool JeVlakno => Thread.CurrentThread == vlakno;
		/// <summary>No message queued and no async operation (a download) in flight.</summary>
		internal bool Necinny => Volatile.Read (ref cekajici) == 0 && Volatile.Read (ref rozbehnute) == 0;

		internal void Zarad (Action zprava)
		{
			Interlocked.Increment (ref cekajici);
			fronta.Add (zprava);
		}

		public override void Post (SendOrPostCallback d, object state) => Zarad (() => d (state));
		public override void Send (SendOrPostCallback d, object state)
		{
			if (JeVlakno) {
				d (state);
				return;
			}
			using var hotovo = new ManualResetEventSlim ();
			Zarad (() => {
				try { d (state); } finally { hotovo.Set (); }
			});
			hotovo.Wait ();
		}
		public override void OperationStarted () => Interlocked.Increment (ref rozbehnute);
		public override void OperationCompleted () => Interlocked.Decrement (ref rozbehnute);
		public override SynchronizationContext CreateCopy () => this;
	}
}

namespace Android.App
{
	/// <summary>The activity stack, what the screen shows besides it, and the app's resources.</summary>
	internal static class Host
	{
		internal static Assembly Aplikace;
		internal static readonly List<Activity> Zasobnik = new List<Activity> ();
		internal static readonly List<string> Toasty = new List<string> (), Otevrene = new List<string> ();
		internal static readonly List<ProgressDialog> Dialogy = new List<ProgressDialog> ();
		internal static Menu OtevreneMenu;
		internal static Action<IMenuItem> VolbaMenu;
		internal static bool Sit = true, Gps = true, Ukoncena;
		internal static readonly Dictionary<ILocationListener, string> Posluchaci = new Dictionary<ILocationListener, string> ();
		static Dictionary<string, string> retezce;

		internal static Activity Horni => Zasobnik.LastOrDefault ();

		internal static ActivityAttribute Atribut (Activity a) => a.GetType ().GetCustomAttribute<ActivityAttribute> () ?? new ActivityAttribute ();
		static bool JeDialog (Activity a) => Atribut (a).Theme?.Contains ("Dialog") == true;

		internal static void Spust (Type typ)
		{
			var nova = (Activity)Activator.CreateInstance (typ);
			Activity horni = Horni;
			if (horni != null && horni.Obnovena) {
				horni.Obnovena = false;
				horni.OnPause ();
			}
			Zasobnik.Add (nova);
			nova.OnCreate (null);
			// An activity finished in OnCreate, like any removed one, gets no OnDestroy, which
			// Android would still call.
			if (nova.Konci)
				Zasobnik.Remove (nova);
			else {
				nova.OnStart ();
				nova.Obnovena = true;
				nova.OnResume ();
			}
			Srovnej ();
		}

		internal static void Odstran (Activity a)
		{
			if (!Zasobnik.Contains (a))
				return;
			if (a.Obnovena) {
				a.Obnovena = false;
				a.OnPause ();
			}
			Zasobnik.Remove (a);
			Srovnej ();
			if (!a.Zastavena) {
				a.Zastavena = true;
				a.OnStop ();
			}
			Ukoncena |= Zasobnik.Count == 0;
		}

		/// <summary>Stops what is covered (finishing a NoHistory one), restarts what shows again, resumes the top.</summary>
		static void Srovnej ()
		{
			bool viditelna = true;
			for (int i = Zasobnik.Count - 1; i >= 0; i--) {
				Activity a = Zasobnik [i];
				if (viditelna && a.Zastavena) {
					a.Zastavena = false;
					a.OnRestart ();
					a.OnStart ();
				} else if (!viditelna && !a.Zastavena) {
					a.Zastavena = true;
					a.OnStop ();
					if (Atribut (a).NoHistory) {
						a.Konci = true;
						Zasobnik.RemoveAt (i);
					}
				}
				viditelna &= JeDialog (a);
			}
			Activity horni = Horni;
			if (horni != null && !horni.Obnovena) {
				horni.Obnovena = true;
				horni.OnResume ();
			}
		}

		internal static void UkazMenu (Menu menu, Action<IMenuItem> volba)
		{
			OtevreneMenu = menu;
			VolbaMenu = volba;
		}

		// Resources: names through the app's Resource class, files beside the app's assembly.
		internal static string Slozka (string typ) => Path.Combine (Path.GetDirectoryName (Aplikace.Location), "Resources", typ);

		static Type TridaZdroju (string typ) => Aplikace.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Id") != null).GetNestedType (typ);

		internal static string Nazev (string typ, int id) =>
			TridaZdroju (typ)?.GetFields ().FirstOrDefault (f => f.IsLiteral && (int)f.GetRawConstantValue () == id)?.Name;

		internal static int Id (string typ, string nazev) => (int)TridaZdroju (typ).GetField (nazev).GetRawConstantValue ();

		static string Soubor (string typ, int id) =>
			Nazev (typ.Substring (0, 1).ToUpperInvariant () + typ.Substring (1), id) is string n
				? Directory.GetFiles (Slozka (typ), n + ".*").FirstOrDefault () : null;

		internal static string NajdiSoubor (string typ, int id) =>
			Soubor (typ, id) ?? throw new Android.Content.Res.Resources.NotFoundException ("Resource ID #0x" + id.ToString ("x"));

		internal static string Retezec (int id)
		{
			// Only Resources/values/strings.xml is read, whatever culture is set; Android would
			// choose a values folder matching the device language.
			retezce ??= XDocument.Load (Path.Combine (Slozka ("values"), "strings.xml")).Root.Elements ("string")
				.ToDictionary (e => (string)e.Attribute ("name"), e => e.Value);
			return retezce.TryGetValue (Nazev ("String", id) ?? "", out string s) ? s
				: throw new Android.Content.Res.Resources.NotFoundException ("String resource ID #0x" + id.ToString ("x"));
		}

		static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		/// <summary>Builds the view tree of a layout file: views by element name, ids through Resource.Id, text literal or @string/.</summary>
		internal static View Nafoukni (Android.Content.Context kontext, int layout) =>
			Vytvor (kontext, XDocument.Load (NajdiSoubor ("layout", layout)).Root);

		static View Vytvor (Android.Content.Context kontext, XElement prvek)
		{
			// Only the id and text attributes are read below; layout params, padding, colours and
			// the file's other attributes are ignored, unlike Android's inflater.
			Type typ = typeof (View).Assembly.GetType ("Android.Widget." + prvek.Name.LocalName) ?? typeof (View).Assembly.GetType ("Android.Views." + prvek.Name.LocalName);
			var view = (View)Activator.CreateInstance (typ, kontext);
			string id = (string)prvek.Attribute (android + "id");
			if (id != null)
				view.Id = Id ("Id", id.Substring (id.IndexOf ('/') + 1));
			string text = (string)prvek.Attribute (android + "text");
			if (text != null && view is TextView tv)
				tv.Text = text.StartsWith ("@string/") ? Retezec (Id ("String", text.Substring (8))) : text;
			foreach (XElement dite in prvek.Elements ())
				((ViewGroup)view).AddView (Vytvor (kontext, dite));
			return view;
		}

		internal static IEnumerable<string> PolozkyMenu (int menu) =>
			XDocument.Load (NajdiSoubor ("menu", menu)).Root.Elements ("item").Select (e => (string)e.Attribute (android + "title"));
	}
}
