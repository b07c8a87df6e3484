/*
 * Tests for the rules under the jobs: how the daily and standing files are parsed, how a menu line
 * is split into name and price, how search compares text, and how an older settings file is read
 * and rewritten. Each test builds its own file contents with Sekce, starts the app through Telefon
 * and checks the screen text or the saved files.
 */
using Xunit;
using static Hotovky.Tests.Telefon;

namespace Hotovky.Tests;

/// <summary>The rules the jobs rest on: the files' parsing, the menu lines, search and the settings file.</summary>
public class RuleTests
{
	/// <summary>
	/// The daily file's first line, the date, which every file built here must start with.
	/// </summary>
	static readonly string dnes = DateTime.Today.ToString ("d.M.yyyy") + "\r\n";

	/// <summary>
	/// Both separator lines start a section, and a section whose latitude is not a number is left
	/// out. A line after the date that is not a separator is skipped.
	/// </summary>
	[Fact]
	public void DenniSouborObaOddelovaceRozbitaSekceSePreskociPrvniRadekJeStavDat ()
	{
		using var t = new Telefon (dnes + "uvod\r\n"
			+ Sekce ("XXXXXX", "001", "Alfa", "50,03", "14,6", ">>Restaurace dnes nenabízí hotová jídla.")
			+ Sekce ("XXXXXX", "002", "Rozbitá", "padesát", "14,6", ">>Polévky")
			+ Sekce ("uuuuuuuuuuuu", "003", "Beta", "50,03", "14,6", ">>Polévky", "Čočková 30"));
		string s = t.Zapni ();
		Assert.Equal (new [] { "Alfa", "Beta" }, Jmena (s));
		// Alfa, whose only menu line says no meals are offered, gets the other indicator
		// background.
		Assert.Contains ("restauraceObsahujeNactenaDataAnoNE bg=Cervapaperr2", Radky (s) [0]);
		Assert.Contains ("restauraceObsahujeNactenaDataAnoNE bg=Zelankapaper", Radky (s) [1]);
		Assert.Contains ("adresaRestaurace \"Ulice 1, Praha 22\"", Radky (s) [1]);
		// Beta's address comes from Sekce's fixed third field, and its meal line is split into
		// name and price.
		Assert.Contains ("TextView \"Čočková \" color=#FFFFA600\n            TextView \"30 Kč\"", t.Prikaz ("group 1"));
	}

	[Fact]
	public void RadkyListkuNadpisBezCenySymbolNactenoACena ()
	{
		using var t = new Telefon (dnes + Sekce ("XXXXXX", "001", "Alfa", "50,03", "14,6",
			">>Polévky <<dnes", "<<Dezert 2 ks 40", "€€(1) lepek", "Nacteno", "Gulas 5 ks 120,-", "350 g", "Menu 2 za 99 Kč s polévkou zdarma"));
		t.Zapni ();
		string listek = Radky (t.Prikaz ("group 0")) [0];
		// Matching a line's full LinearLayout indent on both sides checks that each menu line is
		// drawn as its own row.
		const string radek = "\n          LinearLayout\n            ";
		// A ">>" line is a white heading with the prefix removed, and it gets no price split even
		// with more text after it.
		Assert.Contains (radek + "TextView \"Polévky <<dnes\" color=#FFFFFFFF" + radek, listek);
		// With a "<<" prefix the trailing number stays part of the name.
		Assert.Contains (radek + "TextView \"Dezert 2 ks 40\" color=#FFFFA600" + radek, listek);
		Assert.Contains (radek + "TextView \"(1) lepek\" color=#FFCDB17A" + radek, listek);
		Assert.DoesNotContain ("Nacteno", listek);
		// A ",-" suffix after the price is dropped before " Kč" is added.
		Assert.Contains (radek + "TextView \"Gulas 5 ks \" color=#FFFFA600\n            TextView \"120 Kč\"", listek);
		// Lines not ending in a bare price get an empty second TextView.
		Assert.Contains (radek + "TextView \"350 g\" color=#FFFFA600\n            TextView color=#FFFFA600", listek);
		Assert.Contains (radek + "TextView \"Menu 2 za 99 Kč s polévkou zdarma\" color=#FFFFA600\n            TextView color=#FFFFA600", listek);
	}

	/// <summary>
	/// Standing-menu sections are matched to a restaurant by the three-digit number that starts
	/// their title line. A section whose index line is "ab", and the 002 section, do not appear for
	/// restaurant 0.
	/// </summary>
	[Fact]
	public void StalaNabidkaPodleTrimistnehoIndexu ()
	{
		using var t = new Telefon (stala: "Stálá nabídka\r\nXXXXXX\r\nab\r\nVoda 10\r\nuuuuuuuuuuuu\r\n001 U Kallaschů\r\nPivo 0,5 l 45\r\nXXXXXX\r\n002 Jiná\r\nKofola 0,3 l 30\r\n");
		t.Zapni ();
		t.Prikaz ("hold 0");
		string s = t.Prikaz ("choose Stálá nabídka jídel a nápojů...");
		Assert.Contains ("TextView \"Pivo 0,5 l \" color=#FFFFA600\n      TextView \"45 Kč\"", s);
		Assert.DoesNotContain ("Kofola", s);
		Assert.DoesNotContain ("Voda", s);
	}

	/// <summary>
	/// A search with no match shows Nenalezeno and leaves the button and rows unmarked. Upper-case
	/// text without diacritics still finds a meal that has them.
	/// </summary>
	[Fact]
	public void HledaniBezOhleduNaDiakritikuAVelikostPismen ()
	{
		using var t = new Telefon ();
		t.Zapni ();
		t.Prikaz ("tap buttonVyhledej");
		t.Prikaz ("type editText1 pizza");
		string s = t.Prikaz ("enter");
		Assert.Contains ("toast: Nenalezeno", s);
		Assert.Contains ("buttonVyhledej \"Hledat\"\n", s);
		Assert.DoesNotContain ("bg=Yellowpaber", s);
		t.Prikaz ("tap buttonVyhledej");
		t.Prikaz ("type editText1 SMAZENY");
		s = t.Prikaz ("enter");
		Assert.Contains ("toast: Nalezeno", s);
		Assert.Contains ("bg=Yellowpaber", Radky (s) [2]);
	}

	/// <summary>
	/// An older-version settings file still supplies the label, and the app starts without
	/// downloading because the saved file is from today. The file is then rewritten as version 1.0
	/// with its other lines unchanged.
	/// </summary>
	[Fact]
	public void NastaveniSeCtouVPoradiANovaVerzeJePrepise ()
	{
		using var t = new Telefon ();
		Directory.CreateDirectory (t.Soukrome);
		string nastaveni = Path.Combine (t.Soukrome, "HotovkyNastaveni.dat");
		File.WriteAllLines (nastaveni, new [] { "0.9", "Data byla stažena dnes v 07:45", "False", "True" });
		File.WriteAllText (Path.Combine (t.Soukrome, Denni), Vzorek (DateTime.Today));
		string s = t.Zapni ();
		Assert.StartsWith ("== MainActivity", s);
		Assert.Contains ("textViewPosledniAktualizaceLabel \"Data byla stažena v 07:45\"", s);
		Assert.Contains ("buttonSerad \"Seřadit\" bg=kompas\n", s);
		Assert.DoesNotContain ("progress:", s);
		Assert.Equal (new [] { "1.0", "Data byla stažena dnes v 07:45", "False", "True" }, File.ReadAllLines (nastaveni));
	}
}
