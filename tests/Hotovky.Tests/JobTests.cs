/*
 * xUnit tests that walk the app's user jobs by driving it as a child process and checking the text
 * dump of each screen. Each test builds a Telefon, which gets its own temp folder and a data
 * server serving that test's menu files. Zapni starts the app and returns the first screen, and
 * Prikaz sends one command and returns the screen after it. Radky, Jmena and Vzdalenosti cut that
 * text into restaurant rows, names and distances. Files the app writes under Soukrome outlive a
 * restart within the same Telefon, so a second Zapni reads what the first run saved.
 */
using System.Text.RegularExpressions;
using Xunit;
using static Hotovky.Tests.Telefon;

namespace Hotovky.Tests;

/// <summary>One test a job of ../shared/JOBS.md, each run from the launcher on the stand-in phone.</summary>
public class StartTests
{
	/// <summary>
	/// The sample file's restaurant names in file order, which is how a fresh download lists them;
	/// read back from the saved copy they come sorted instead (J2).
	/// </summary>
	static readonly string [] vzorek = { "U Kallaschů", "Jídelna Uhříněves", "Pitkovický dvůr" };

	/// <summary>
	/// A first start with no saved data downloads the file, shows every row's details and saves a
	/// copy under Soukrome.
	/// </summary>
	[Fact]
	public void J1_PrvniSpusteniStahneDnesniListek ()
	{
		using var t = new Telefon ();
		string s = t.Zapni ();
		Assert.StartsWith ("== MainActivity", s);
		Assert.Contains ("progress: Načítání dat", s);
		// Rows keep the file's order right after a download.
		Assert.Equal (vzorek, Jmena (s));
		// A row's text runs from its group line up to the bottom bar, so one row's assertions
		// cannot match text from another row.
		string kallasch = Radky (s) [0];
		Assert.Contains ("adresaRestaurace \"Nádražní 12, Praha 22\"", kallasch);
		Assert.Contains ("restOteviraciDobaView \"Obědy: 11:00-14:00\"", kallasch);
		Assert.Contains ("kurackaRestVBod bg=KurackaBlack2", kallasch);
		Assert.Contains ("wifiRestVBod bg=WifiIkona", kallasch);
		Assert.Contains ("restauraceObsahujeNactenaDataAnoNE bg=Zelankapaper", kallasch);
		Assert.Contains ("opvzdalenostOdRestaurace \"? m\"", kallasch);
		// The second row's kurackaRestVBod background differs from the first row's, so this value
		// comes from the row's own data.
		Assert.Contains ("kurackaRestVBod bg=Kurackajedna", Radky (s) [1]);
		// The d.M.yyyy format has no leading zeros and matches the file's first line. White text
		// means the date is today (J3 shows an old date in red).
		Assert.Contains ($"textViewDatum \"{DateTime.Today:d.M.yyyy}\" color=#FFFFFFFF", s);
		// DayOfWeek counts from Sunday as 0, so the array starts with Neděle.
		string den = new [] { "Neděle", "Pondělí", "Úterý", "Středa", "Čtvrtek", "Pátek", "Sobota" } [(int)DateTime.Today.DayOfWeek];
		Assert.Contains ($"textViewDen \"{den}\"", s);
		// A download made in this run is labelled with "dnes"; the label read back from settings
		// on a later start drops it (J2, J4).
		Assert.Matches ("textViewPosledniAktualizaceLabel \"Data byla stažena dnes v \\d{1,2}:\\d\\d\"", s);
		Assert.True (File.Exists (Path.Combine (t.Soukrome, Denni)));

		// A phone in another language reads the file's date in the file's format.
		using var anglicky = new Telefon ();
		// A second Telefon, with its own folder and server, in en-US. The date line still parses
		// and displays as d.M.yyyy, so the file's date is not read in the phone's format.
		s = anglicky.Zapni ("en-US");
		Assert.Equal (vzorek, Jmena (s));
		Assert.Contains ($"textViewDatum \"{DateTime.Today:d.M.yyyy}\" color=#FFFFFFFF", s);
	}

	/// <summary>
	/// A restart on the same day uses the saved file. The server is killed first, so any download
	/// attempt would fail, and no progress line shows that none is made.
	/// </summary>
	[Fact]
	public void J2_DnesniUlozenyListekSeUkazeBezStahovani ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		t.Prikaz ("quit");
		t.ZastavServer ();
		string s = t.Zapni ();
		Assert.DoesNotContain ("progress:", s);
		// From the saved copy the rows come sorted, not in the file's order.
		Assert.Equal (vzorek.Order (), Jmena (s));
		// \s+ lets the label have any spacing where "dnes" stood.
		Assert.Matches ("textViewPosledniAktualizaceLabel \"Data byla stažena v\\s+\\d{1,2}:\\d\\d\"", s);
		// Also on a phone in another language.
		t.Prikaz ("quit");
		s = t.Zapni ("en-US");
		Assert.DoesNotContain ("progress:", s);
		Assert.Equal (vzorek.Order (), Jmena (s));
	}

	/// <summary>
	/// A file dated in the past still triggers a download on start, and the served file is just as
	/// old, so the date shows red and the day reads Neaktuální. All three rows are still listed.
	/// </summary>
	[Fact]
	public void J3_StaryListekJeNeaktualni ()
	{
		using var t = new Telefon (Vzorek (new DateTime (2026, 3, 5)));
		string s = t.Zapni ();
		Assert.Contains ("progress: Načítání dat", s);
		Assert.Contains ("textViewDatum \"5.3.2026\" color=#FFFF0000", s);
		Assert.Contains ("textViewDen \"Neaktuální\"", s);
		Assert.Equal (3, Radky (s).Count);
	}

	/// <summary>
	/// Refresh downloads again. When the network is off or the server has no file, the list stays
	/// as last saved; with nothing saved, the first start shows only the error toast.
	/// </summary>
	[Fact]
	public void J4_ObnoveniStahujeZnovuBezSiteNeboPriChybeZustaneUlozenyListek ()
	{
		const string chyba = "toast: OnLine data se nepodařilo načíst. Zkontrolujte prosím Vaše připojení k internetu.";
		using var t = new Telefon ();
		t.Zapni ();
		// Serviruj rewrites the served file while the app runs, so the next refresh shows the new
		// name.
		t.Serviruj (Denni, Vzorek (DateTime.Today).Replace ("U Kallaschů", "U Kalicha"));
		string s = t.Prikaz ("tap buttonObnov");
		Assert.Contains ("progress: Načítání dat", s);
		Assert.Contains ("U Kalicha", Jmena (s));
		// With the network off, the refresh shows the toast with no progress line, and the list
		// still has the name from the last good download.
		t.Prikaz ("network off");
		s = t.Prikaz ("tap buttonObnov");
		Assert.Contains (chyba, s);
		Assert.DoesNotContain ("progress:", s);
		Assert.Contains ("U Kalicha", Jmena (s));
		t.Prikaz ("network on");
		// This removes the file on the server side, not the app's saved copy, so the refresh can
		// only show the saved list.
		File.Delete (Path.Combine (t.Data, Denni));
		s = t.Prikaz ("tap buttonObnov");
		Assert.Contains ("U Kalicha", Jmena (s));

		// A failed download is not shown as one: the saved time of the last one stays.
		using var ulozeny = new Telefon ();
		Directory.CreateDirectory (ulozeny.Soukrome);
		// The settings lines are the version, the label text, the sort-by-distance flag and the
		// location flag. J7 reads the third line and J10 the fourth.
		File.WriteAllLines (Path.Combine (ulozeny.Soukrome, "HotovkyNastaveni.dat"), new [] { "1.0", "Data byla stažena dnes v 07:45", "True", "False" });
		File.WriteAllText (Path.Combine (ulozeny.Soukrome, Denni), Vzorek (DateTime.Today));
		// The server has no daily file, so the refresh below fails while a saved file dated today
		// exists.
		File.Delete (Path.Combine (ulozeny.Data, Denni));
		ulozeny.Zapni ();
		s = ulozeny.Prikaz ("tap buttonObnov");
		Assert.Equal (vzorek, Jmena (s));
		// The label keeps the stored 07:45 with "dnes" dropped, so the failed refresh is not
		// counted as a new download.
		Assert.Contains ("textViewPosledniAktualizaceLabel \"Data byla stažena v 07:45\"", s);

		// With no saved file, a failed first download says so and lists nothing.
		using var prazdny = new Telefon ();
		File.Delete (Path.Combine (prazdny.Data, Denni));
		s = prazdny.Zapni ();
		Assert.Contains (chyba, s);
		// Radky is empty because no group line is drawn.
		Assert.Empty (Radky (s));
	}
}

public class ListekTests
{
	/// <summary>
	/// Tapping a row expands its menu, which Radky keeps inside that row, and a second tap
	/// collapses it.
	/// </summary>
	[Fact]
	public void J5_SkupinaRozbaliJidelniListekAZnovuHoSbali ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		string s = t.Prikaz ("group 0");
		string listek = Radky (s) [0];
		Assert.Contains ("child 0.0", listek);
		Assert.Contains ("TextView \"Polévky\" color=#FFFFFFFF", listek);
		// A line ending in a number is split into the name (with its trailing space) and a
		// separate price view with " Kč" added.
		Assert.Contains ("TextView \"Hovězí vývar s nudlemi \" color=#FFFFA600\n            TextView \"35 Kč\"", listek);
		// A line with no price goes straight on to the next LinearLayout, with no price view.
		Assert.Contains ("TextView \"Dezert dle denní nabídky\" color=#FFFFA600\n          LinearLayout", listek);
		Assert.Contains ("TextView \"(A) obsahuje lepek\" color=#FFCDB17A", listek);
		// The third row's indicator background differs from the first row's Zelankapaper.
		Assert.Contains ("restauraceObsahujeNactenaDataAnoNE bg=Cervapaperr2", Radky (s) [2]);
		s = t.Prikaz ("group 0");
		Assert.DoesNotContain ("child", s);
	}

	/// <summary>
	/// Opening a restaurant's website and its map from the expanded row.
	/// </summary>
	[Fact]
	public void J6_WebAMapaRestaurace ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		string s = t.Prikaz ("group 0");
		Assert.Contains ("adresaRestGo \"Speciality - Gastro akce\" color=#FF00FF00", s);
		Assert.Contains ("open: http://www.ukallaschu.example", t.Prikaz ("tap adresaRestGo"));
		// The map query is the name, "\r ", the address and "\r", URL-escaped.
		Assert.Contains ("open: geo: 0,0?q=" + Uri.EscapeDataString ("U Kallaschů\r Nádražní 12, Praha 22\r"), t.Prikaz ("tap mapyGo"));
		// The first group is collapsed before the second is opened, so only one child is on screen
		// when mapyGo is tapped.
		t.Prikaz ("group 0");
		s = t.Prikaz ("group 1");
		// With no custom label the link shows "Web restaurace" without a colour attribute.
		Assert.Contains ("adresaRestGo \"Web restaurace\"\n", s);
		// Contains only checks that the escaped street appears somewhere in the query.
		Assert.Contains ("open: geo: 0,0?q=" + Uri.EscapeDataString ("Přátelství 167/77"), t.Prikaz ("tap mapyGo"));
	}

	/// <summary>
	/// Long-pressing a row opens a four-item menu whose entries open the website, the map or the
	/// standing menu. Zpět closes it without opening anything.
	/// </summary>
	[Fact]
	public void J12_J13_KontextoveMenuAStalaNabidka ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		Assert.Contains ("menu: Přejít na web restaurace... | Ukaž na mapě...hodnocení... | Stálá nabídka jídel a nápojů... | Zpět", t.Prikaz ("hold 1"));
		Assert.Contains ("open: http://www.jidelna.example", t.Prikaz ("choose Přejít na web restaurace..."));
		t.Prikaz ("hold 1");
		// The query here carries the name and full address, and the name differs from the row
		// title shown in J6.
		Assert.Contains ("open: geo: 0,0?q=" + Uri.EscapeDataString ("Restaurace Jídelna Uhříněves\r Přátelství 167/77, Praha 22\r"), t.Prikaz ("choose Ukaž na mapě...hodnocení..."));
		t.Prikaz ("hold 1");
		string s = t.Prikaz ("choose Zpět");
		Assert.DoesNotContain ("menu:", s);
		Assert.DoesNotContain ("open:", s);

		t.Prikaz ("hold 0");
		s = t.Prikaz ("choose Stálá nabídka jídel a nápojů...");
		Assert.StartsWith ("== StalaNabidkaActivity", s);
		Assert.Contains ("textViewNazevRestaurace1 \"U Kallaschů\"", s);
		Assert.Contains ("TextView \"Nápoje\" color=#FFFFFFFF", s);
		Assert.Contains ("TextView \"Pivo 0,5 l \" color=#FFFFA600\n      TextView \"45 Kč\"", s);
		Assert.Contains ("TextView \"Ceny včetně DPH\" color=#FFCDB17A", s);
		// Back from the standing menu returns to the main list.
		Assert.StartsWith ("== MainActivity", t.Prikaz ("back"));

		t.Prikaz ("hold 1");
		// The second restaurant has no standing menu in the sample file, so the screen stays on
		// the list and a toast appears.
		s = t.Prikaz ("choose Stálá nabídka jídel a nápojů...");
		Assert.StartsWith ("== MainActivity", s);
		Assert.Contains ("toast: Lístek ještě není k dispozici", s);

		// The same when the standing menus could not be downloaded.
		using var bezStale = new Telefon ();
		// Removing the served standing file before the first start gives the same toast for a
		// restaurant that has a standing menu in the sample.
		File.Delete (Path.Combine (bezStale.Data, Stala));
		bezStale.Zapni ();
		bezStale.Prikaz ("hold 0");
		Assert.Contains ("toast: Lístek ještě není k dispozici", bezStale.Prikaz ("choose Stálá nabídka jídel a nápojů..."));
	}

	/// <summary>
	/// The first back collapses the open row, and only the second one ends the app.
	/// </summary>
	[Fact]
	public void J15_ZpetSbaliSeznamPakOpustiAplikaci ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		t.Prikaz ("group 1");
		string s = t.Prikaz ("back");
		Assert.StartsWith ("== MainActivity", s);
		Assert.DoesNotContain ("child", s);
		Assert.Contains ("app ended", t.Prikaz ("back"));
	}
}

public class OvladaniTests
{
	/// <summary>
	/// A search needs more than two letters. A match returns to the list, highlights the matching
	/// restaurant and colours its matching meal green, and tapping search again clears all of that.
	/// </summary>
	[Fact]
	public void J8_HledaniOznaciRestauraceAJidla ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		t.Prikaz ("tap buttonVyhledej");
		t.Prikaz ("type editText1 ri");
		string s = t.Prikaz ("enter");
		Assert.StartsWith ("== Vyhledej_Activity", s);
		// "ri" is rejected and the screen stays on search.
		Assert.Contains ("toast: Zadejte prosím, delší vyhledávací řetězec", s);
		t.Prikaz ("type editText1 řízek");
		s = t.Prikaz ("tap buttonHledatOK");
		Assert.StartsWith ("== MainActivity", s);
		// Both toasts appear, in this order, in the same screen dump.
		Assert.Contains ("toast: Hledám řízek...\ntoast: Nalezeno", s);
		Assert.Contains ("buttonVyhledej \"Hledat\" bg=IkonOdstranHledani", s);
		// Back on the list the rows are in name order, so the matching U Kallaschů sits at index
		// 2.
		Assert.Equal ("U Kallaschů", Jmena (s) [2]);
		Assert.Contains ("LinearLayout bg=#200BFF00", Radky (s) [2]);
		Assert.Contains ("bg=Yellowpaber", Radky (s) [2]);
		Assert.DoesNotContain ("bg=Yellowpaber", Radky (s) [0] + Radky (s) [1]);
		Assert.Contains ("TextView \"Smažený řízek, bramborový salát \" color=#FF00FF00", t.Prikaz ("group 2"));
		// While a search is active, the search button cancels it instead of opening the search
		// screen.
		s = t.Prikaz ("tap buttonVyhledej");
		Assert.Contains ("toast: Označení vybraných jídel bylo zrušeno", s);
		Assert.Contains ("buttonVyhledej \"Hledat\" bg=IkonHledej", s);
		Assert.DoesNotContain ("bg=Yellowpaber", s);
	}

	/// <summary>
	/// Entering exactly 1251 as the search text opens ZavoryActivity instead of searching.
	/// </summary>
	[Fact]
	public void J9_Zavory ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		t.Prikaz ("tap buttonVyhledej");
		t.Prikaz ("type editText1 1251");
		Assert.StartsWith ("== ZavoryActivity", t.Prikaz ("enter"));
		Assert.Contains ("open: https://play.google.com/store/apps/details?id=cz.geo.zavory2014", t.Prikaz ("tap buttonInstalujZavory"));
		Assert.StartsWith ("== MainActivity", t.Prikaz ("tap buttonZpet"));
	}

	/// <summary>
	/// The settings menu has four entries. The location checkbox starts unchecked, and ticking it
	/// writes the fourth settings line at once and changes the sort button's icon.
	/// </summary>
	[Fact]
	public void J10_J11_NabidkaNastaveniAOdkazNaDnesniObed ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		Assert.Contains ("open: http://www.dnesniobed.cz", t.Prikaz ("tap buttonDnesniObed"));
		Assert.Contains ("menu: Nastavení | O aplikaci | Aktuality | Ukončit aplikaci", t.Prikaz ("tap buttonNastaveni"));
		Assert.Contains ("checkBoxPoloha \"Určování polohy\" [ ]", t.Prikaz ("choose Nastavení"));
		Assert.Contains ("[x]", t.Prikaz ("tap checkBoxPoloha"));
		Assert.Equal ("True", File.ReadAllLines (Path.Combine (t.Soukrome, "HotovkyNastaveni.dat")) [3]);
		Assert.Contains ("buttonSerad \"Seřadit\" bg=kompasNa", t.Prikaz ("back"));
		t.Prikaz ("tap buttonNastaveni");
		string s = t.Prikaz ("choose O aplikaci");
		Assert.StartsWith ("== OprogramuActivity", s);
		Assert.Contains ("\"Hotovky Uhříněves\"", s);
		// The about screen shows the same version that heads the settings file.
		Assert.Contains ("\"1.0\"", s);
		t.Prikaz ("back");
		t.Prikaz ("tap buttonNastaveni");
		Assert.StartsWith ("== Novinky_upozorneni_Activity", t.Prikaz ("choose Aktuality"));
		Assert.StartsWith ("== MainActivity", t.Prikaz ("tap buttonZpetzNovinek"));
		t.Prikaz ("tap buttonNastaveni");
		Assert.Contains ("app ended", t.Prikaz ("choose Ukončit aplikaci"));
	}
}

public class PolohaTests
{
	/// <summary>
	/// Each call flips the location checkbox through the menu and returns to the list, so two calls
	/// restore the original setting.
	/// </summary>
	static void PrepniPolohu (Telefon t)
	{
		t.Prikaz ("tap buttonNastaveni");
		t.Prikaz ("choose Nastavení");
		t.Prikaz ("tap checkBoxPoloha");
		t.Prikaz ("back");
	}

	/// <summary>
	/// Without location the sort button sorts by name with a toast. With location on and a position
	/// known, taps alternate between by name and by distance, and each tap saves the choice to the
	/// third settings line.
	/// </summary>
	[Fact]
	public void J7_RazeniPodleNazvuNeboVzdalenosti ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		string s = t.Prikaz ("tap buttonSerad");
		Assert.Contains ("toast: Řazení pouze dle abecedy. Pokud chcete řazení dle vzdálenosti je nutno povolit v Nastavení/Určování polohy", s);
		Assert.Equal (new [] { "Jídelna Uhříněves", "Pitkovický dvůr", "U Kallaschů" }, Jmena (s));
		PrepniPolohu (t);
		t.Prikaz ("gps 50.0301 14.6102");
		// The first tap after enabling location sorts by name, and only the second sorts by
		// distance.
		s = t.Prikaz ("tap buttonSerad");
		Assert.Contains ("toast: Řazení podle názvu", s);
		Assert.Contains ("buttonSerad \"Seřadit\" bg=Vzdalenoston", s);
		Assert.Equal ("False", File.ReadAllLines (Path.Combine (t.Soukrome, "HotovkyNastaveni.dat")) [2]);
		s = t.Prikaz ("tap buttonSerad");
		Assert.Contains ("toast: Řazení podle vzdálenosti od Vás", s);
		Assert.Contains ("buttonSerad \"Seřadit\" bg=Vzdalenostoff", s);
		Assert.Equal (new [] { "U Kallaschů", "Jídelna Uhříněves", "Pitkovický dvůr" }, Jmena (s));
		Assert.Equal ("True", File.ReadAllLines (Path.Combine (t.Soukrome, "HotovkyNastaveni.dat")) [2]);
		// The phone's location off: only the passive provider is left when the screen comes back.
		t.Prikaz ("location off");
		t.Prikaz ("tap buttonNastaveni");
		t.Prikaz ("choose O aplikaci");
		t.Prikaz ("back");
		s = t.Prikaz ("tap buttonSerad");
		// The trailing \n shows the toast ends after "Nastavení/Poloha" when only phone location
		// is missing.
		Assert.Contains ("toast: Řazení pouze dle abecedy. Není povolen přístup k poloze. Zkontrolujte prosím v nastavení Vašeho telefonu: Nastavení/Poloha\n", s);
		Assert.Equal (new [] { "Jídelna Uhříněves", "Pitkovický dvůr", "U Kallaschů" }, Jmena (s));
		// With the app setting off as well, the toast names both settings.
		PrepniPolohu (t);
		s = t.Prikaz ("tap buttonSerad");
		Assert.Contains ("toast: Řazení pouze dle abecedy. Není povolen přístup k poloze. Zkontrolujte prosím v nastavení Vašeho telefonu: Nastavení/Poloha a v aplikaci Nastavení/Určování polohy", s);
	}

	/// <summary>
	/// Distances are whole metres from the latest position, shown with the culture's thousands
	/// separator. A move of 40 m updates both distances but leaves the order as it was.
	/// </summary>
	[Fact]
	public void J14_VzdalenostOdRestauraci ()
	{
		// Two restaurants about 1 km east and 1.02 km west of the first fix.
		string denni = DateTime.Today.ToString ("d.M.yyyy") + "\r\n"
			+ Sekce ("XXXXXX", "001", "Východ", "50,03", "14,614", ">>Polévky")
			+ Sekce ("XXXXXX", "002", "Západ", "50,03", "14,5857", ">>Polévky");
		using var t = new Telefon (denni);
		t.Zapni ();
		PrepniPolohu (t);
		string s = t.Prikaz ("gps 50.03 14.6");
		Assert.Equal (new [] { "Východ", "Západ" }, Jmena (s));
		// In cs-CZ the thousands separator is a non-breaking space.
		Assert.Equal (new [] { "1\u00a0000 m", "1\u00a0021 m" }, Vzdalenosti (s));
		// 40 m west: Západ is now nearer, but a move of 50 m or less keeps the order.
		s = t.Prikaz ("gps 50.03 14.59944");
		Assert.Equal (new [] { "Východ", "Západ" }, Jmena (s));
		// 40 m west turns 1000 into 1040 and 1021 into 981, yet the rows keep their earlier order.
		Assert.Equal (new [] { "1\u00a0040 m", "981 m" }, Vzdalenosti (s));

		// The file's decimal comma reads the same on a phone in another language.
		using var anglicky = new Telefon (denni);
		anglicky.Zapni ("en-US");
		PrepniPolohu (anglicky);
		// In en-US the separator is a comma, and the file's "50,03" is still read as 50.03.
		Assert.Equal (new [] { "1,000 m", "1,021 m" }, Vzdalenosti (anglicky.Prikaz ("gps 50.03 14.6")));
	}

	/// <summary>
	/// The settings chosen before quitting are still there after a restart: name order, the kompas
	/// icon and the ticked location checkbox.
	/// </summary>
	[Fact]
	public void J16_NastaveniVydrziDalsiSpusteni ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		PrepniPolohu (t);
		t.Prikaz ("tap buttonSerad");
		t.Prikaz ("tap buttonNastaveni");
		t.Prikaz ("choose Ukončit aplikaci");
		string s = t.Zapni ();
		Assert.Equal (new [] { "Jídelna Uhříněves", "Pitkovický dvůr", "U Kallaschů" }, Jmena (s));
		Assert.Contains ("buttonSerad \"Seřadit\" bg=kompas\n", s);
		Assert.Matches ("\"Data byla stažena v\\s+\\d{1,2}:\\d\\d\"", s);
		t.Prikaz ("tap buttonNastaveni");
		Assert.Contains ("checkBoxPoloha \"Určování polohy\" [x]", t.Prikaz ("choose Nastavení"));
	}
}
