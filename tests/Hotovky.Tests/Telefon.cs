using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Hotovky.Tests;

/// <summary>
/// One app start: the stand-in phone as a child process (a new process, so the app's statics begin
/// fresh), with the data server serving this test's own menu files through the phone's proxy setting.
/// </summary>
sealed class Telefon : IDisposable
{
	public const string Denni = "hotovky_uhrineves.doc", Stala = "hotovky_stala_jidla.doc";
	public static readonly CultureInfo Cs = new ("cs-CZ");
	static readonly string koren = Koren ();

	public readonly string Slozka = Directory.CreateTempSubdirectory ("hotovky").FullName;
	public string Data => Path.Combine (Slozka, "data");
	public string Soukrome => Path.Combine (Slozka, "home", "Documents");
	Process server, zarizeni;
	int port;

	/// <summary>Serves the daily file (with the sample's restaurants when none is given, dated today) and the sample's standing file.</summary>
	public Telefon (string denni = null, string stala = null)
	{
		Directory.CreateDirectory (Data);
		Serviruj (Denni, denni ?? Vzorek (DateTime.Today));
		Serviruj (Stala, stala ?? File.ReadAllText (Path.Combine (koren, "stubs", "data", Stala)));
		SpustServer ();
	}

	static string Koren ()
	{
		var d = new DirectoryInfo (AppContext.BaseDirectory);
		while (!File.Exists (Path.Combine (d.FullName, "stubs", "data-server.py")))
			d = d.Parent;
		return d.FullName;
	}

	/// <summary>The sample daily file of stubs/data with another date on its first line.</summary>
	public static string Vzorek (DateTime datum)
	{
		string s = File.ReadAllText (Path.Combine (koren, "stubs", "data", Denni));
		return datum.ToString ("d.M.yyyy") + s.Substring (s.IndexOf ('\r'));
	}

	/// <summary>One restaurant's section of the daily file, CRLF line ends.</summary>
	public static string Sekce (string oddelovac, string index, string jmeno, string lat, string lon, params string [] menu) =>
		oddelovac + "\r\n" + string.Join ("\r\n", new [] { index, jmeno, "Ulice 1, Praha 22", "http://www.r" + index + ".example", lat, lon, "11:00", "14:00", "False", "True" }.Concat (menu)) + "\r\n";

	public void Serviruj (string soubor, string obsah) => File.WriteAllText (Path.Combine (Data, soubor), obsah);

	public void SpustServer ()
	{
		server = Spust ("python3", $"\"{Path.Combine (koren, "stubs", "data-server.py")}\" \"{Data}\" {port}");
		string radek = server.StandardOutput.ReadLine ();
		port = int.Parse (radek.Substring (radek.LastIndexOf (':') + 1));
	}

	public void ZastavServer ()
	{
		server.Kill ();
		server.WaitForExit ();
	}

	/// <summary>Starts the phone, in cs-CZ unless another language is given.</summary>
	public string Zapni (string jazyk = "cs-CZ")
	{
		zarizeni = Spust ("dotnet", $"\"{Path.Combine (AppContext.BaseDirectory, "Device.dll")}\" --home \"{Path.Combine (Slozka, "home")}\" --proxy http://127.0.0.1:{port} --locale {jazyk}");
		return Cti ();
	}

	public string Prikaz (string prikaz)
	{
		zarizeni.StandardInput.WriteLine (prikaz);
		return Cti ();
	}

	string Cti ()
	{
		var sb = new StringBuilder ();
		for (string r; (r = zarizeni.StandardOutput.ReadLine ()) != null && r != "##";)
			sb.Append (r).Append ('\n');
		return sb.ToString ();
	}

	static Process Spust (string program, string argumenty)
	{
		var info = new ProcessStartInfo (program, argumenty) {
			RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
			StandardOutputEncoding = Encoding.UTF8, StandardInputEncoding = new UTF8Encoding (false)
		};
		Process p = Process.Start (info);
		p.ErrorDataReceived += (_, _) => { };
		p.BeginErrorReadLine ();
		return p;
	}

	public void Dispose ()
	{
		foreach (Process p in new [] { zarizeni, server })
			if (p != null && !p.HasExited)
				p.Kill ();
		Directory.Delete (Slozka, true);
	}

	/// <summary>The rows of the restaurant list, each with what is drawn under it (its child too, when expanded).</summary>
	public static List<string> Radky (string obrazovka) =>
		obrazovka.Split ("\n    group ").Skip (1).Select (r => r.Split ("\n  linearSpodek") [0]).ToList ();

	public static List<string> Jmena (string obrazovka) =>
		Radky (obrazovka).Select (r => r.Split ("nazevRestaceView \"") [1].Split ('"') [0]).ToList ();

	public static List<string> Vzdalenosti (string obrazovka) =>
		Radky (obrazovka).Select (r => r.Split ("opvzdalenostOdRestaurace \"") [1].Split ('"') [0]).ToList ();
}
