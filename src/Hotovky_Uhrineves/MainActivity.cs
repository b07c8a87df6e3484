/*
 * Runs the main screen, which shows each restaurant's daily menu from the shared static list
 * JednotlivaJidla.jidlaList in an expandable list and lets the user refresh, sort, search and open
 * settings. OnCreate wires the buttons and reads saved settings through Pomoc. OnStart then checks
 * whether the saved data file is from today and either shows it or presses the refresh button. A
 * refresh downloads the data and opens a progress dialog, and dismissing that dialog fills and
 * sorts the list. OnResume starts location updates and OnPause stops them; each fix recomputes the
 * distance to every restaurant and may re-sort the list. Sort order and search state live in
 * static fields, some of them on other activities.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Locations;

using System.Net.Sockets;

using Java.Lang;
using Java.Net;
using Java.IO;
using Java.Util.Zip;

using Android.Net;


namespace Hotovky_Uhrineves
{
	[Activity (Label = "", MainLauncher = false, Icon = "@drawable/talir", Theme = "@android:style/Theme.Holo.NoActionBar")]

    public class MainActivity : Activity, ILocationListener
	{
		JednotlivaJidla jednotlivaJidla = new JednotlivaJidla();
		/// <summary>
		/// Holds the ExpandableListView from the layout; every re-sort or reset below gives it a
		/// new ExpandableDataAdapter over the current list instead of updating the old adapter.
		/// </summary>
		public static ExpandableListView expandableDataAdapter;
		public bool prvniSpusteni = true;
		public static int poziceListu=0;
		public static int pocitadlo=0;

		Button buttonNastaveni;
		public static Button buttonSerad;
		public Button buttonObnovData;
		Button buttonVyhledej;
		public Button buttonDnesniObed;
		TextView vzdalenostVlistu;
		public static TextView textViewDatum;
		public static TextView textViewDen;
		public static TextView textViewPosledniAktualizace;

		LinearLayout layoutSerad, layoutObnov, layoutNastaveni, layoutVyhledej, lynearSpodek;
		Pomoc pomoc = new Pomoc();

		/// <summary>
		/// True while the search button starts a new search. OnResume sets it false after a
		/// successful search, so the next press clears the marks instead.
		/// </summary>
		public static bool buttonVyhledejJeNastavenNaVyhledejNeNaVyhledejZrus = true;
		static bool chciZobrazitOknoSaktualitama = false;
		/// <summary>
		/// Current sort order, true by distance and false by name. buttonSerad_Click toggles it and
		/// saves it through Pomoc; the name-only fallbacks used when location is missing leave it
		/// unchanged.
		/// </summary>
		public static bool serazenoPodleVzdalenosti = true;
		public static bool chciPouzivatUrcovaniPolohy = false;
		/// <summary>
		/// Checked only when the saved data is already today's. With it set, a start at least a
		/// minute after the last load downloads again instead of showing the file.
		/// </summary>
		public static bool chciPouzivatAutomatickeNacitani = false;

		LocationManager locMgr;
		public string latitude, longitude;
		/// <summary>
		/// Name of the provider picked in OnResume. "passive" is treated here as having no usable
		/// location, and the same name is given to the Location objects built for restaurants.
		/// </summary>
		public static string automatickyTypPoskytovatelePolohy;

		/// <summary>
		/// Latest fix from OnLocationChanged; until the first one arrives,
		/// DopocitejPolohuRestauraci stops at its first restaurant.
		/// </summary>
		public static Location aktualniPoloha;
		DateTime posledniZmenaPolohy = DateTime.Now.AddHours(-1);
		public ImageView imageViewFajfkaKriz;

		public static ProgressDialog dialog;
		/// <summary>
		/// Set in OnCreate; the context menu starts StalaNabidkaActivity through it.
		/// </summary>
		public static Context context;

		public static string nazevAplikace="";
		public static string jmenoSouboruZdrojovaData = "";
		public static string zdrojDatzFTPSoborDOC = "";
		public static string zdrojStalyJidelniListek = "";
		public static string jmenoSouboruZdrojovadaStalaJidla = "";
		public static string prvniZapnutiPoAktualizaci;
		public static string casPosledniAktualizaceDatZnetu;

		protected override void OnCreate (Bundle bundle)
		{
			Android.Util.Log.Debug ("ladeni", "spusteno OnCreate");

			base.OnCreate (bundle);
			context = this;

			nazevAplikace = this.Resources.GetString (Resource.String.nazevAplikace);
			jmenoSouboruZdrojovaData = this.Resources.GetString (Resource.String.jmenoSouboruZdrojovaData);
			zdrojDatzFTPSoborDOC = this.Resources.GetString (Resource.String.zdrojStahovanychDoc);//proměnná je zde pro kontrolu odkazu nebo nazvu proměnne.....

			zdrojStalyJidelniListek = this.Resources.GetString (Resource.String.zdrojStalyJidelniListek);
			jmenoSouboruZdrojovadaStalaJidla = this.Resources.GetString (Resource.String.jmenoSouboruZdrojovaDataStalaJidla);

			SetContentView (Resource.Layout.MainLayout); //hlavni obrazovka s polozkami expandable listu a buttony, prvni  SetContentView v programu
			// Replaces the shared list with an empty one; it is filled later from the saved file
			// or from a download started in OnStart.
			JednotlivaJidla.jidlaList = new List<JednotlivaJidla> ();

			expandableDataAdapter = FindViewById<ExpandableListView> (Resource.Id.listViewProJidla);
			// No group arrows. The list is registered so that a long press on a restaurant opens
			// the menu built in OnCreateContextMenu.
			expandableDataAdapter.SetGroupIndicator (null);
			expandableDataAdapter.TranscriptMode = TranscriptMode.Normal;
			RegisterForContextMenu (expandableDataAdapter);

			locMgr = GetSystemService (Context.LocationService) as LocationManager;

			vzdalenostVlistu = FindViewById<TextView> (Resource.Id.vzdalenost);
			textViewDatum = FindViewById<TextView> (Resource.Id.textViewDatum);
			textViewDen = FindViewById<TextView> (Resource.Id.textViewDen);
			textViewPosledniAktualizace=FindViewById<TextView> (Resource.Id.textViewPosledniAktualizaceLabel);

			buttonDnesniObed=FindViewById<Button> (Resource.Id.buttonDnesniObed);
			layoutSerad= FindViewById<LinearLayout>(Resource.Id.buttonDnesniObedLayout);
			buttonDnesniObed.Click +=new EventHandler (ButtonDnesniObed_Click);

			buttonSerad = FindViewById<Button> (Resource.Id.buttonSerad);
			layoutSerad= FindViewById<LinearLayout>(Resource.Id.buttonSeradLayout);
			buttonSerad.Click += new EventHandler (buttonSerad_Click);
			buttonObnovData = FindViewById<Button> (Resource.Id.buttonObnov);
			layoutObnov= FindViewById<LinearLayout>(Resource.Id.buttonObnovLayout);
			buttonObnovData.Click += new EventHandler (ButtonObnovDataClick);
			buttonNastaveni = FindViewById<Button> (Resource.Id.buttonNastaveni);

			layoutNastaveni= FindViewById<LinearLayout>(Resource.Id.buttonNastaveniLayout);
			buttonNastaveni.Click +=new EventHandler (ButtonNastaveni_Click);
			buttonVyhledej = FindViewById<Button> (Resource.Id.buttonVyhledej);
			layoutVyhledej= FindViewById<LinearLayout>(Resource.Id.buttonVyhledejLayout);
			buttonVyhledej.Click +=new EventHandler (ButtonVyhledej_Click);

			lynearSpodek = FindViewById<LinearLayout> (Resource.Id.linearSpodek);
			imageViewFajfkaKriz = FindViewById<ImageView> (Resource.Id.imageViewFajfkaKriz);
			prvniZapnutiPoAktualizaci = this.Resources.GetText (Resource.String.prvniZapnuti);

			try
			{
				pomoc.NactiNastaveni ();
				// Keeps the last five characters of the saved status text as the time, e.g. "Data
				// byla stažena dnes v 12:34" gives "12:34". A missing or shorter text, or a
				// failure in NactiNastaveni, lands in the catch.
				string hodina = casPosledniAktualizaceDatZnetu.Substring (casPosledniAktualizaceDatZnetu.Length - 5, 5);
				string obsahAkturalizovanyhodinaUlozeni = "Data byla stažena v " + hodina;
				textViewPosledniAktualizace.Text =obsahAkturalizovanyhodinaUlozeni;
			}
			catch
			{
				// The marker gets a fixed value, and the current time is shown and kept as the
				// last download time.
				prvniZapnutiPoAktualizaci = "prvniZapnuti";
				textViewPosledniAktualizace.Text = "Data byla stažena dnes v "+DateTime.Now.ToLocalTime().ToShortTimeString();
				casPosledniAktualizaceDatZnetu = textViewPosledniAktualizace.Text;
			}

			// When the stored marker differs from the resource text, the news screen may open.
			// Then the resource text is stored and saved, so later launches with the same resource
			// text skip this block.
			if (prvniZapnutiPoAktualizaci != this.Resources.GetText (Resource.String.prvniZapnuti)) 
			{
				if (chciZobrazitOknoSaktualitama) 
				{	
					StartActivity (typeof(Novinky_upozorneni_Activity));
				}
				prvniZapnutiPoAktualizaci = this.Resources.GetText (Resource.String.prvniZapnuti);
				
				pomoc.UlozNastaveni ();
			}
		}

		StreamReader nacti;
		static DateTime posledniNacteni;

		/// <summary>
		/// Decides at start whether the saved data can be shown: the file's first line must be
		/// today's date. Today's file is shown, or downloaded again when automatic loading is on
		/// and at least a minute has passed since posledniNacteni. Because posledniNacteni starts
		/// at DateTime.MinValue, the first check in a process with automatic loading always
		/// downloads again. Every other case ends in the catch, which presses refresh.
		/// </summary>
		void ZjistiJestliJeUzNahranyAktualniListek()
		{
			try
			{
				string mujPakdElDat = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
				string jmenoSouboru = jmenoSouboruZdrojovaData;
				string cesta = System.IO.Path.Combine (mujPakdElDat, jmenoSouboru);
				// Publishes the full path to Pomoc before the file is read.
				Hotovky_Uhrineves.Pomoc.jmenoSouboruIsCestou =cesta;

				nacti = new StreamReader (cesta);
				Android.Util.Log.Debug ("xxxxxxxxxxxx", "nacti - ok ------------------------------------");
				string radekDatumZeSouboru = nacti.ReadLine ();
				nacti.Close ();
				// The file's date is read in the file's own format, today's date in the phone's.
				DateTime datumZodkazu = DateTime.Parse (radekDatumZeSouboru, Pomoc.formatSouboru);
				// Going through the short date string drops the time of day, so both sides are
				// midnight values and compare equal on the same day.
				string datumZdnes = DateTime.Now.ToShortDateString ();
				DateTime datum = DateTime.Parse (datumZdnes);

				// On a stale date the conversion in the else branch throws, since a date line is
				// not a whole number, and the catch starts the download.
				if (datumZodkazu == datum) 
				{
					TimeSpan cas =System.DateTime.Now - posledniNacteni;
					if (chciPouzivatAutomatickeNacitani && cas.TotalMinutes >= 1) 
					{
						// PerformClick runs ButtonObnovDataClick at once, and that handler sets
						// posledniNacteni again.
						buttonObnovData.PerformClick ();
						return;
					}
					else 
					{
						NaplnListBoxAzobrazVlistu ();
					}
				} 

				else 
				{
					//stahne se novy list protoze datum v poznamkach neni dnesni
					int intJustification = System.Convert.ToInt32 (radekDatumZeSouboru);
				}
				Android.Util.Log.Debug ("zjistiDatum", "datum je ok, nenatahuji nava data");
			} 
			catch (System.Exception exc) 
			{
				// Reached on a missing or unreadable file, an unparsable or stale date, or a
				// failure while showing the data; each of these fetches fresh data.
				buttonObnovData.PerformClick ();
				//nacten ulozeny soubor a zjisteno, ze neexistuje
				Android.Util.Log.Debug ("zjistiDatum", "neco je špatně v načtení souboru: "+exc.Message);
			}
		}

		void PouzeUkazkaTimeruNepouzito()
		{
			System.Timers.Timer vypis = new System.Timers.Timer ();
			vypis.Enabled = true;
			vypis.Interval = 500; //v milisekundach
			vypis.Start ();

			vypis.Elapsed += delegate 
			{
				RunOnUiThread(() => 
							 {              
					             layoutObnov.SetBackgroundColor(Android.Graphics.Color.ParseColor("#FF0099cc"));
					             layoutNastaveni.SetBackgroundColor(Android.Graphics.Color.ParseColor("#FF0099cc"));
				                });
			};
		}

		void ButtonDnesniObed_Click (object sender, EventArgs e)
		{
			var uri = Android.Net.Uri.Parse ("http://www.dnesniobed.cz");
			Intent intent = new Intent (Intent.ActionView, uri);
			StartActivity (intent);
		}

		void ButtonVlakClick (object sender, EventArgs e)
		{
			try 
			{
				PackageManager pm = PackageManager;
				Intent vlakIntent = pm.GetLaunchIntentForPackage("cz.geo.zavory2014");
				StartActivity(vlakIntent);
			} 
			catch 
			{
				StartActivity (typeof(ZavoryActivity));
			}
		}

		/// <summary>
		/// Toggles between distance order and name order and saves the choice. When location is off
		/// in the app, or only the passive provider is available, it sorts by name, shows why, and
		/// returns without toggling or saving. The work is queued and posted straight back to the
		/// UI thread, so this handler returns before the list is rebuilt.
		/// </summary>
		void buttonSerad_Click (object sender, EventArgs e)
		{
			layoutSerad.SetBackgroundColor(Android.Graphics.Color.Gray);
			bool jeAutomatickyPoskytovatelPolohyPassive = false;
			// Read once here, so a provider change while the work is queued is not seen.
			if (automatickyTypPoskytovatelePolohy == "passive") {
				jeAutomatickyPoskytovatelPolohyPassive = true;
			}
			ThreadPool.QueueUserWorkItem( o => 
			  RunOnUiThread(() =>  
			   {    
				// & on two bools gives the same result as &&. The three checks cover every case
				// except location on with a provider other than passive.
				if (!chciPouzivatUrcovaniPolohy & jeAutomatickyPoskytovatelPolohyPassive) 
				 {
					Toast.MakeText (this, "Řazení pouze dle abecedy. Není povolen přístup k poloze. Zkontrolujte prosím v nastavení Vašeho telefonu: Nastavení/Poloha a v aplikaci Nastavení/Určování polohy", ToastLength.Long).Show ();
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o1 => o1.jmenoRestaurace).ToList();	
					expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
					layoutSerad.SetBackgroundColor(Android.Graphics.Color.Transparent);
					return;
				  }

				if (chciPouzivatUrcovaniPolohy & jeAutomatickyPoskytovatelPolohyPassive) 
				  {
					Toast.MakeText (this, "Řazení pouze dle abecedy. Není povolen přístup k poloze. Zkontrolujte prosím v nastavení Vašeho telefonu: Nastavení/Poloha", ToastLength.Long).Show ();
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o2 => o2.jmenoRestaurace).ToList();	
					expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
					layoutSerad.SetBackgroundColor(Android.Graphics.Color.Transparent);
					return;
				  }
				if (!chciPouzivatUrcovaniPolohy && !jeAutomatickyPoskytovatelPolohyPassive) 
				  {
					Toast.MakeText (this, "Řazení pouze dle abecedy. Pokud chcete řazení dle vzdálenosti je nutno povolit v Nastavení/Určování polohy", ToastLength.Long).Show ();
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o3 => o3.jmenoRestaurace).ToList();	
				    expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
					layoutSerad.SetBackgroundColor(Android.Graphics.Color.Transparent);
					return;
				  }
					
				// Flag false means the list is by name, so it now becomes sorted by distance, and
				// the reverse. OrderBy is stable, so equal distances or names keep their earlier
				// order.
				if (!serazenoPodleVzdalenosti) 
				{
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o4 => o4.vzdalenostOdRestaurace).ToList();	
					serazenoPodleVzdalenosti = true;
					buttonSerad.SetBackgroundResource (Resource.Drawable.Vzdalenostoff);
					Toast.MakeText (this, "Řazení podle vzdálenosti od Vás", ToastLength.Long).Show ();
				}
				else 
				{
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o5 => o5.jmenoRestaurace).ToList();	
					serazenoPodleVzdalenosti = false;
					buttonSerad.SetBackgroundResource (Resource.Drawable.Vzdalenoston);
					Toast.MakeText (this, "Řazení podle názvu", ToastLength.Long).Show ();
				}
				expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
				layoutSerad.SetBackgroundColor(Android.Graphics.Color.Transparent);
				pomoc.UlozNastaveni ();

				})
			);
		}

		/// <summary>
		/// Either clears the marks of a finished search or opens the search screen, depending on
		/// buttonVyhledejJeNastavenNaVyhledejNeNaVyhledejZrus.
		/// </summary>
		void ButtonVyhledej_Click (object sender, EventArgs e)
		{
			Android.Util.Log.Debug ("ladeni", "bylo kliknuto na hledej");
			layoutVyhledej.SetBackgroundColor(Android.Graphics.Color.Gray);
			ThreadPool.QueueUserWorkItem( o =>
			 RunOnUiThread(() =>   
			  {            
				if (!buttonVyhledejJeNastavenNaVyhledejNeNaVyhledejZrus) 
			    {
					// Clearing unmarks every item, resets the search result and sets the flag
					// back, so the next press searches again.
					foreach (JednotlivaJidla radekJednotlivychJidel in JednotlivaJidla.jidlaList) {
							radekJednotlivychJidel.retauraceObsahujeHledaneJidlo = false;
					}
					buttonVyhledej.SetBackgroundResource (Resource.Drawable.IkonHledej);
					Toast.MakeText (this, "Označení vybraných jídel bylo zrušeno", ToastLength.Short).Show ();
					Vyhledej_Activity.hledaneJidlo = "xxxx"; //x zamezim hledani jidla kterejkoli
					expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
					Vyhledej_Activity.jakDopadloVyhledaniJidla = false; //zrusim hledani jidla 
					buttonVyhledejJeNastavenNaVyhledejNeNaVyhledejZrus = true;
					layoutVyhledej.SetBackgroundColor(Android.Graphics.Color.Transparent);
					return;	
				}
				Vyhledej_Activity.hledaneJidlo = "xxxx"; //x zamezim hledani jidla kterejkoli
				layoutVyhledej.SetBackgroundColor(Android.Graphics.Color.Transparent);
				StartActivity (typeof(Vyhledej_Activity));
			  })
			);
			// Runs before the queued block above, so the list is rebuilt now and, when marks are
			// cleared, once more after the flags are reset.
			expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
		}

		void ButtonNastaveni_Click (object sender, EventArgs e)
		{
			Android.Util.Log.Debug ("ladeni", "bylo kliknuto na nastaveni");
			layoutNastaveni.SetBackgroundColor(Android.Graphics.Color.Gray);
			ThreadPool.QueueUserWorkItem( o =>
			 RunOnUiThread (() =>   
			 {    
				// Items are told apart by their title text, so a title changed in the menu
				// resource no longer matches and that item then does nothing.
				var menu = new PopupMenu (this, buttonNastaveni);
				menu.Inflate (Resource.Menu.popUp);
				menu.MenuItemClick += (s1, radek) => {
				if (radek.Item.TitleFormatted.ToString () == "Nastavení")
				    {
					  StartActivity (typeof(NastaveniActivity));}
				if (radek.Item.TitleFormatted.ToString () == "O aplikaci")
					  {
					   StartActivity (typeof(OprogramuActivity));
					  }	
				if (radek.Item.TitleFormatted.ToString () == "Aktuality")
					  {
					   StartActivity (typeof(Novinky_upozorneni_Activity));
					  }	
				if (radek.Item.TitleFormatted.ToString () == "Ukončit aplikaci")
					  {
	                  // Ends the whole process, not just this activity.
	                  global::Android.OS.Process.KillProcess (Android.OS.Process.MyPid ());
					  }	
			    };
				menu.Show ();
				layoutNastaveni.SetBackgroundColor(Android.Graphics.Color.Transparent);	
			})
		 );
		}

		/// <summary>
		/// Refreshes the data from the network. With no active connection it re-enables the button,
		/// shows whatever NaplnListBoxAzobrazVlistu can load and ignores its failures. Otherwise
		/// two queued UI-thread blocks fetch the daily data and the fixed menus. posledniNacteni is
		/// set on both paths, which holds off the automatic download in OnStart for a minute.
		/// </summary>
		void ButtonObnovDataClick (object sender, EventArgs e)
		{
			Android.Util.Log.Debug ("ButtonObnovClick", "bylo spusteno buttonObnov");
			layoutObnov.SetBackgroundColor(Android.Graphics.Color.Gray);
			// The button is disabled until the download starts, so a second press cannot start a
			// parallel refresh.
			buttonObnovData.Enabled = false;
			// Clearing the previous fix means the next OnLocationChanged has no stored fix to
			// measure the 50 m step from.
			predchoziPoloha = null;

			ConnectivityManager connectivityManager=(ConnectivityManager)GetSystemService (Android.Content.Context.ConnectivityService);
			NetworkInfo networkInfo=connectivityManager.ActiveNetworkInfo;

			if (networkInfo == null || networkInfo.IsConnected==false) 
			{
				Toast.MakeText (this, "OnLine data se nepodařilo načíst. Zkontrolujte prosím Vaše připojení k internetu.", ToastLength.Long).Show ();
				Android.Util.Log.Debug ("ButtonObnovClick", "neni pripojení k internetu");
				layoutObnov.SetBackgroundColor(Android.Graphics.Color.Transparent);
				buttonObnovData.Enabled = true;

				try
				{
					NaplnListBoxAzobrazVlistu ();
				}
			catch {	}
				posledniNacteni = DateTime.Now;
				return;
			}

			ThreadPool.QueueUserWorkItem( o =>
			RunOnUiThread(() =>   
			{
				Pomoc.StahniSouborZwebuString(zdrojDatzFTPSoborDOC,jmenoSouboruZdrojovaData);
				dialog = ProgressDialog.Show (this, "Načítání dat", "Stahuji aktuální jídelní lístky, prosím vyčkejte...");
				// Cancelling also dismisses the dialog, so the handler below still fills the list.
				dialog.SetCancelable (true);
				dialog.Max = 20;
				// The list is filled only when the dialog is dismissed. An exception there shows
				// the network toast and rebuilds the adapter over whatever the list holds.
				dialog.DismissEvent += (sender1, e1) => {
					try 
					{
						Android.Util.Log.Debug ("ladeni", "volani z DismissEvent - nacteno, jdu na zpracovani dat");
						NaplnListBoxAzobrazVlistu ();
						dialog.Cancel ();
						// Saved with the time at the end, since OnCreate reads back the last five
						// characters. A failed download leaves the time of the last one.
						if (Pomoc.stazenoUspesne)
						{
							casPosledniAktualizaceDatZnetu ="Data byla stažena dnes v "+DateTime.Now.ToLocalTime().ToShortTimeString();

							textViewPosledniAktualizace.Text = casPosledniAktualizaceDatZnetu;
							new Pomoc ().UlozNastaveni ();
						}
					} 
					catch 
					{
						Toast.MakeText (this, "OnLine data se nepodařilo načíst. Zkontrolujte prosím Vaše připojení k internetu.", ToastLength.Long).Show ();
						expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
						Android.Util.Log.Debug ("ladeni", "volani z DismissEvent - chyba !!!!!!!!!!!!!!!§§");
						dialog.Cancel ();
					}
				};
				// These run right after the dialog is shown, not when it is dismissed, so the
				// button is enabled again while the dialog is still up.
				pocitadlo = 0;
				layoutObnov.SetBackgroundColor(Android.Graphics.Color.Transparent);
				buttonObnovData.Enabled = true;
			}));

			//2. stahnu stálý jídelní lístek

			ThreadPool.QueueUserWorkItem( o =>
			RunOnUiThread (() =>   
			 {
				 Pomoc.StahniSouborZwebuStalyListek(zdrojStalyJidelniListek,jmenoSouboruZdrojovadaStalaJidla);
			 }));

			posledniNacteni = DateTime.Now;	//bezpečnostní aktualziace času když jde internet je to pobídnuto uživatelem tudíž nemusí tolik 10s včakávat
		}


		/// <summary>
		/// Loads the list through Pomoc.NaplnListDatyzFTPString, fills in the distances and sorts
		/// by the saved order before building a new adapter. It has no error handling of its own;
		/// its callers catch its failures.
		/// </summary>
		void NaplnListBoxAzobrazVlistu()
		{
				Android.Util.Log.Debug ("ladeni", "spusteno NaplnListBoxa.....");
				Pomoc.NaplnListDatyzFTPString ();
				DopocitejPolohuRestauraci ();

				if (serazenoPodleVzdalenosti) {
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o1 => o1.vzdalenostOdRestaurace).ToList ();							
				} else {
					JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o2 => o2.jmenoRestaurace).ToList ();
				}
			    
				expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
		}

		public void KlikNaRestauraci (object sender, AdapterView.ItemClickEventArgs e)
		{
			JednotlivaJidla predanaHodnota = JednotlivaJidla.jidlaList [e.Position];
			var uri = Android.Net.Uri.Parse ("http://www.blablablabla.cz");
			
			if (predanaHodnota.jmenoRestaurace == "Zahradní restaurant Pivovarská") {
				uri = Android.Net.Uri.Parse ("http://www.xamarin.com");
			}
			if (predanaHodnota.jmenoRestaurace == "Švejk restaurant \"U Karla\"") {
				uri = Android.Net.Uri.Parse ("http://www.ukazka.example");
			}
			Intent intent = new Intent (Intent.ActionView, uri);
			StartActivity (intent);
		}

		void KlikNaRestauraci_zobrazJidla (object sender, AdapterView.ItemClickEventArgs e)
		{
			if (pocitadlo == 0)  //pocitaldo z jidle - adapteru aby neodlišovalo klik na item ale na group item 
			{
				expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
				expandableDataAdapter.SetSelection (e.Position);   //jak rozkliknu seznam restaurací, scrolluje se mi list na zvolenou restauraci ale ty se mi zobrazí na střed, ne dole
			}
		}

		public override bool OnKeyDown (Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
		{
			Android.Util.Log.Debug ("ladeni", "bylo sspusteno onKeyDown");
			return base.OnKeyDown (keyCode, e);
		}

		public override void OnUserInteraction ()
		{
			Android.Util.Log.Debug ("ladeni", "bylo kliknuto na OnUserInteraction");
			base.OnUserInteraction ();
		}

		public override void OnContentChanged ()
		{
			Android.Util.Log.Debug ("ladeni", "bylo spusteno OnContentChange");
			base.OnContentChanged ();
		}

		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
            base.OnConfigurationChanged (newConfig);
            if (newConfig.KeyboardHidden == Android.Content.Res.KeyboardHidden.Yes) 
            {
				Android.Util.Log.Debug ("ladeni", "Reakce na klavesnici");
            }
		}

		protected override void OnStop ()
		{
			Android.Util.Log.Debug ("ladeni - OnConfigurationChanged", "bylo spusteno onStop");
			base.OnStop ();
		}

		public override void OnBackPressed ()
		{
			Android.Util.Log.Debug ("ladeni", "bylo kliknuto na OnBackPresset");
			// When ExpandableDataAdapter.jeZobrazeno is set, back gives the list a fresh adapter
			// instead of leaving the activity, which closes the rows that were open.
			if (ExpandableDataAdapter.jeZobrazeno) {
				expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
				ExpandableDataAdapter.jeZobrazeno = false;
			} else {		
				base.OnBackPressed ();
			}
		}

		public override void OnCreateContextMenu (IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
		{
			base.OnCreateContextMenu (menu, v, menuInfo);
			// Item ids 0 to 3 are the ones OnContextItemSelected checks.
			menu.Add (0, 0, 0, "Přejít na web restaurace...");
			menu.Add (0, 1, 1, "Ukaž na mapě...hodnocení...");
			menu.Add (0, 2, 2, "Stálá nabídka jídel a nápojů...");
			menu.Add (0, 3, 3, "Zpět");
		}

		public override bool OnContextItemSelected (IMenuItem polozka)
		{
			ExpandableListView.ExpandableListContextMenuInfo info =(ExpandableListView.ExpandableListContextMenuInfo) polozka.MenuInfo;
			// The packed position becomes the group index, which is the restaurant's index in
			// jidlaList because the adapter is always built over that list.
			int pozice = ExpandableListView.GetPackedPositionGroup (info.PackedPosition);

			if (polozka.ItemId == 0) {
				string adresaRestaurace = JednotlivaJidla.jidlaList [pozice].webovaAdresaRestaurace;
				var uri = Android.Net.Uri.Parse (adresaRestaurace);
				Intent intent = new Intent (Intent.ActionView, uri);
				StartActivity (intent);
			}

			if (polozka.ItemId == 1) {  

				string latitude = JednotlivaJidla.jidlaList [pozice].polohaLat.ToString ();
				string longtitude = JednotlivaJidla.jidlaList [pozice].polohaLong.ToString ();
				string schovat = JednotlivaJidla.jidlaList [pozice].jmenoRestaurace;
				string adresa = JednotlivaJidla.jidlaList [pozice].adresaRestaurace;

				latitude = latitude.Replace (",", ".");
				longtitude = longtitude.Replace (",", ".");

				string adresaARestarece = "Restaurace " + schovat + " " + adresa ;
				// The map intent searches for the restaurant by its name and address, encoded into
				// the query.
				var uri0 = Android.Net.Uri.Parse ("geo: 0,0?q=" + Android.Net.Uri.Encode (adresaARestarece));
				var uri1 = Android.Net.Uri.Parse ("geo: 0,0?q=K sokolovně 38, praha 10");
				var uri2 = Android.Net.Uri.Parse ("geo: 50.029854, 14.605478");
				var uri3 = Android.Net.Uri.Parse ("geo: " + latitude + ", " + longtitude);
				var uri4 = Android.Net.Uri.Parse ("geo: " + latitude + ", " + longtitude + " ?q= " + latitude + "," + longtitude + "(" + schovat + ")");
				Intent intent = new Intent (Intent.ActionView, uri0);
				StartActivity (intent);
			}

			if (polozka.ItemId == 2) {
				// Fills the fixed menu data for this restaurant before the screen that shows it is
				// started.
				Pomoc.natahniStalyListekDoPole2 (pozice, JednotlivaJidla.jidlaList [pozice].indexRestaurace);
				ExpandableDataAdapter.groupPositionProStalyListek = pozice;
				context.StartActivity (typeof(StalaNabidkaActivity));
			}
			// The items 0 to 3 are this menu's own, so they are reported as handled.
			return polozka.ItemId <= 3 || base.OnContextItemSelected (polozka);
		}


		protected override void OnStart ()
		{
			// The saved-data check runs on every start, including returns from other screens,
			// before base.OnStart.
			ZjistiJestliJeUzNahranyAktualniListek ();
			Android.Util.Log.Debug ("ladeni-on_start", "zjistuji jestli je nactený spravny den. volano z on resume");
			base.OnStart();
			Android.Util.Log.Debug ("ladeni", "onStart");
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			Android.Util.Log.Debug ("ladeni", "spusteno onResume");

			// A successful search switches the search button to its clearing mode.
			if (Vyhledej_Activity.jakDopadloVyhledaniJidla) 
			{
				buttonVyhledej.SetBackgroundResource (Resource.Drawable.IkonOdstranHledani);
				buttonVyhledejJeNastavenNaVyhledejNeNaVyhledejZrus = false;
			}
			// With location off in the app, or a passive provider, the list is sorted by name.
			// Otherwise the best enabled provider for medium accuracy and power is asked for
			// updates at least 60 s and 100 m apart, and OnPause removes them again.
			if (!chciPouzivatUrcovaniPolohy || automatickyTypPoskytovatelePolohy=="passive")
			{
				buttonSerad.SetBackgroundResource (Resource.Drawable.Vzdalenoston);
				JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o1 => o1.jmenoRestaurace).ToList ();
				expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
			}
			else
			{
				//automatické určování polohy.
				try 
				{
					Criteria kriteria = new Criteria();
					kriteria.Accuracy = Accuracy.Medium; // muze byt i Accuracy.Coarse nebo Accuracy.Fine,Accuracy.High
					kriteria.PowerRequirement = Power.Medium; // muze byt i Power.Low nebo Power.High
					// With true, GetBestProvider returns only an enabled provider, or null when
					// there is none. A null name then fails in the log call below, and the catch
					// just rebuilds the adapter.
					automatickyTypPoskytovatelePolohy = locMgr.GetBestProvider (kriteria,true);//pokategorii dle kriteria vrati to, co to dokaze
					if (automatickyTypPoskytovatelePolohy=="passive")
					{   //passive -popisuje pripad, kdy je poskytovano pouze passive a ne gps nebo wifi
				        buttonSerad.SetBackgroundResource (Resource.Drawable.Vzdalenoston);
						JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o1 => o1.jmenoRestaurace).ToList();	
					    expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
						return;
					}
						
					else
					{
							Android.Util.Log.Debug("ladeni", "Starting location updates with " + automatickyTypPoskytovatelePolohy.ToString());
							locMgr.RequestLocationUpdates (automatickyTypPoskytovatelePolohy, 60000, 100, this);
					}
				}
				catch
				{
					//Pokud je zapnuty gps, nemame povoleno urceni polohy - trkara se hodi exce
					expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
				}
			}
		}

		static Location predchoziPoloha= null;

		/// <summary>
		/// Stores the fix, recomputes every distance, and re-sorts only when the phone moved more
		/// than 50 m. For example, a 30 m move just replaces the previous fix, while 120 m re-sorts
		/// and rebuilds the list. Small moves also replace the previous fix, so the 50 m is
		/// measured from the last update, not from the last re-sort. With no previous fix or a
		/// failing distance call, the catch falls through to re-sorting.
		/// </summary>
		public void OnLocationChanged (Android.Locations.Location mojePoloha)
		{
			aktualniPoloha = mojePoloha;
			DopocitejPolohuRestauraci ();

			//v pripade zmeny polohy o 50 metry se vypocita pro jednotlive restaurace 
			try 
			{		
				float rozdil = mojePoloha.DistanceTo (predchoziPoloha);
				Android.Util.Log.Debug ("OnLocationChange", "Rozdil v poloze je: " + rozdil.ToString("N0"));	//N0 format metrů

				if (rozdil <= 50 && rozdil >= -50) {
				predchoziPoloha = mojePoloha;
				return;
				}
			} 
			catch{ }

			if (serazenoPodleVzdalenosti) 
			{
				JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o1 => o1.vzdalenostOdRestaurace).ToList ();
			} 
			else 
			{
				JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy (o2 => o2.jmenoRestaurace).ToList();
			}		
			expandableDataAdapter.SetAdapter (new ExpandableDataAdapter (this, JednotlivaJidla.jidlaList));
			posledniZmenaPolohy = System.DateTime.Now;
			predchoziPoloha = mojePoloha;
		}

		//fce na dopocitani, vzdalenosti od restaurace a aktualni pozici
		void DopocitejPolohuRestauraci() {
			// Writes the straight-line distance in metres from aktualniPoloha to each restaurant,
			// in list order; i follows the foreach position. The first exception, such as having
			// no fix yet, ends the loop and leaves the remaining distances as they were.
			Android.Util.Log.Debug ("ladeni", "spusteno dopočet polohy restauraci");
			int i = 0;
			foreach(JednotlivaJidla jednoRestaurace in JednotlivaJidla.jidlaList)
			{
			try
			{
				Android.Locations.Location restaurace = new Android.Locations.Location (automatickyTypPoskytovatelePolohy);
				restaurace.Latitude = jednoRestaurace.polohaLat;
				restaurace.Longitude = jednoRestaurace.polohaLong;

				float vysledek=aktualniPoloha.DistanceTo (restaurace);
				JednotlivaJidla.jidlaList [i].vzdalenostOdRestaurace = vysledek;
				i++;
			} 
			catch 
			{
				return;
			}		
			}
		}

		protected override void OnPause ()
		{	
			base.OnPause ();
			// Updates stop whenever the screen leaves the foreground; OnResume requests them
			// again.
			locMgr.RemoveUpdates (this);
			Android.Util.Log.Debug ("ladeni", "onPause");
		}
		/// <summary>
		/// Required by ILocationListener. The provider is chosen again at the next OnResume
		/// instead.
		/// </summary>
		public void OnProviderEnabled(string provider) 
		{
		}

		public void OnProviderDisabled(string provider) 
		{
		}

		public void OnStatusChanged(string provider, Availability status, Android.OS.Bundle extras) 
		{
		}
	}
}
