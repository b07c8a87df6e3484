/*
 * Data and settings helper shared by the screens. The daily and standing menus are downloaded
 * asynchronously and saved in the app's Personal folder, and the static paths they set are read
 * later. NaplnListDatyzFTPString parses the daily file into JednotlivaJidla.jidlaList and updates
 * the date shown on the main screen, so it needs a successful StahniSouborZwebuString first.
 * natahniStalyListekDoPole2 attaches one restaurant's standing menu to a list entry.
 * NactiNastaveni and UlozNastaveni share a four-line settings file whose line order must stay the
 * same in both.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

using Android.App;
using Android.OS;
using Android.Util;

namespace Hotovky_Uhrineves
{
    class Pomoc
    {
        /// <summary>
        /// The app's private Personal folder; both downloaded menus and the settings file are kept
        /// here.
        /// </summary>
        private static string cesta = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Holds the last day name from ZiskejJakyJeDen; static, so it is shared by all callers.
        /// </summary>
        private static string denVtydnu = "";
        /// <summary>
        /// The menu file's format (date d.M.yyyy, decimal comma), read the same whatever the phone's
        /// language.
        /// </summary>
        public static readonly CultureInfo formatSouboru = new CultureInfo("cs-CZ");

        /// <summary>
        /// Settings file with four lines: prvniZapnutiPoAktualizaci,
        /// casPosledniAktualizaceDatZnetu, serazenoPodleVzdalenosti, chciPouzivatUrcovaniPolohy.
        /// </summary>
        private string jmenoSouboru = Path.Combine(cesta, "HotovkyNastaveni.dat");

        /// <summary>
        /// Full path of the daily menu file, set only when a download completes without error;
        /// NaplnListDatyzFTPString opens this path.
        /// </summary>
        public static string jmenoSouboruIsCestou;
        /// <summary>
        /// Full path of the standing menu file, set both by StahniSouborZwebuStalyListek and by
        /// natahniStalyListekDoPole2.
        /// </summary>
        public static string jmenoSouboruIsCestouStalyListek;
        /// <summary>
        /// Whether the last download of the day's menus succeeded.
        /// </summary>
        public static bool stazenoUspesne;

        public Pomoc()
        {
        }

        /// <summary>
        /// The Completed handler is attached after DownloadStringAsync has started. The download
        /// file path and stazenoUspesne are set only on success, and the main dialog is dismissed
        /// whether or not it succeeds.
        /// </summary>
        public static void StahniSouborZwebuString(string urlCesta, string jmenoSouboruProUlozeni)
        {
            // Cleared before each attempt, so a failed or still-running download reads as false.
            stazenoUspesne = false;
            WebClient webClient = new WebClient();
            Uri uri = new Uri(urlCesta);
            webClient.Encoding = Encoding.UTF8;
            webClient.DownloadStringAsync(uri);
            Log.Debug("dravobex", "data stažena z webu, čekám na download completed");

            webClient.DownloadStringCompleted += (s, e) =>
            {
                Log.Debug("dravobex", "spusteno Downloadcompleted");
                try
                {
                    // Result throws when the download failed or was cancelled, which sends control
                    // to the catch block.
                    string data = e.Result;
                    string slozka = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    jmenoSouboruIsCestou = Path.Combine(slozka, jmenoSouboruProUlozeni);
                    File.WriteAllText(jmenoSouboruIsCestou, data);
                    stazenoUspesne = true;
                    Log.Debug("dravobex", "data načtena - DownloadCompleted");
                    Log.Debug("dravobex", "volani z DismissEvent - zapsana kontrola pristupu na web");
                    // The dialog is dismissed on both paths, so the main screen is released
                    // whether or not data arrived.
                    MainActivity.dialog.Dismiss();
                }
                catch
                {
                    Log.Debug("dravobex - error", " error v stahni z webu");
                    MainActivity.dialog.Dismiss();
                }
            };
        }

        public static void NaplnListDatyzFTPString()
        {
            Log.Debug("dravobex", "spusteno NaplnListBoxaDatyfFTPString");
            // Cleared first, so each parse replaces the list instead of adding to it.
            JednotlivaJidla.jidlaList.Clear();
            Log.Debug("dravobex", "vyčištěn listBox");

            using (StreamReader reader = new StreamReader(jmenoSouboruIsCestou))
            {
                // The first line of the file is the menu's date, in cs-CZ form such as d.M.yyyy.
                string datumZeSouboru = reader.ReadLine();
                Log.Debug("dravobex", "nacteno datum z prvniho radku" + datumZeSouboru);

                DateTime datumDat = DateTime.Parse(datumZeSouboru, formatSouboru);
                // Round-tripping today through the short date string gives today at midnight, so
                // it compares equal to a parsed date with no time part.
                DateTime dnesniDatum = DateTime.Parse(DateTime.Now.ToShortDateString());

                // A menu for today shows its date in white with today's name; any other date is
                // shown in red with "Neaktuální".
                if (datumDat == dnesniDatum)
                {
                    MainActivity.textViewDatum.Text = datumZeSouboru;
                    MainActivity.textViewDatum.SetTextColor(Android.Graphics.Color.White);
                    MainActivity.textViewDen.Text = ZiskejJakyJeDen();
                }
                else
                {
                    MainActivity.textViewDatum.SetTextColor(Android.Graphics.Color.Red);
                    MainActivity.textViewDatum.Text = datumDat.ToString("d.M.yyyy");
                    MainActivity.textViewDen.Text = "Neaktuální";
                }

                string zbytekSouboru = reader.ReadToEnd();
                string[] oddelovace = new string[] { "XXXXXX", "uuuuuuuuuuuu" };
                // Either marker splits the file into restaurant blocks; element 0 is the text
                // before the first marker and is skipped by the loop starting at 1.
                string[] restaurace = zbytekSouboru.Split(oddelovace, StringSplitOptions.None);

                for (int i = 1; i <= restaurace.Length - 1; i++)
                {
                    try
                    {
                        // Index 0 of each block is the remainder of the marker line, so the fields
                        // start at index 1.
                        int radek = 1;
                        JednotlivaJidla jidlo = new JednotlivaJidla();
                        // Splitting on '\n' leaves each block as fixed-position lines: index,
                        // name, address, web, latitude, longitude, open from, open to, smoking,
                        // wifi, then items.
                        string[] radky = restaurace[i].Split(new char[] { '\n' });

                        jidlo.indexRestaurace = Convert.ToInt32(radky[radek]);
                        radek++;
                        jidlo.jmenoRestaurace = radky[radek];
                        radek++;
                        jidlo.adresaRestaurace = radky[radek];
                        radek++;
                        jidlo.webovaAdresaRestaurace = radky[radek];
                        radek++;
                        // Coordinates use the cs-CZ decimal comma, so "50,03" parses as 50.03
                        // whatever the phone's language.
                        jidlo.polohaLat = Convert.ToDouble(radky[radek], formatSouboru);
                        radek++;
                        jidlo.polohaLong = Convert.ToDouble(radky[radek], formatSouboru);
                        radek++;
                        jidlo.otevrenoOD = radky[radek];
                        radek++;
                        jidlo.otevrenoDO = radky[radek];
                        radek++;
                        // Convert.ToBoolean accepts "True" or "False" in any letter case; other
                        // text throws and the block is dropped.
                        jidlo.kurackaRestauraceAno = Convert.ToBoolean(radky[radek]);
                        radek++;
                        jidlo.wifiAno = Convert.ToBoolean(radky[radek]);
                        radek++;
                        // radek is not advanced here, so the loop below starts on this same line
                        // and includes it in the items.
                        jidlo.restauraceObsahujeNactenaDataAnoNE = radky[radek];
                        // Distance starts at 0 for every restaurant; it is not computed here.
                        jidlo.vzdalenostOdRestaurace = 0d;

                        string polozka = "";
                        string polozky = "";
                        // Items run until the first empty line and are joined with no separator; a
                        // block without an empty line indexes past the array, and the catch drops
                        // that block.
                        while ((polozka = radky[radek]) != "")
                        {
                            polozky += polozka;
                            radek++;
                        }
                        jidlo.polozkyVseHotovky = polozky;

                        // Only blocks that parsed completely reach the list; any exception above
                        // skips the block, and the following blocks are still read.
                        JednotlivaJidla.jidlaList.Add(jidlo);
                        Log.Debug("dravobex", "zapsana hospoda do listu");
                    }
                    catch
                    {
                    }
                }
            }
        }

        public void NactiNastaveni()
        {
            // Opening the file is outside the try, so a missing settings file raises to the
            // caller; only read and parse errors are caught here.
            StreamReader reader = new StreamReader(jmenoSouboru);
            try
            {
                MainActivity.prvniZapnutiPoAktualizaci = reader.ReadLine();
                MainActivity.casPosledniAktualizaceDatZnetu = reader.ReadLine();
                // If the file has fewer lines, ReadLine returns null and Convert.ToBoolean(null)
                // gives false.
                MainActivity.serazenoPodleVzdalenosti = Convert.ToBoolean(reader.ReadLine());
                MainActivity.chciPouzivatUrcovaniPolohy = Convert.ToBoolean(reader.ReadLine());
                reader.Close();

                // The sort button's icon is set to match the sort order just loaded.
                if (MainActivity.serazenoPodleVzdalenosti)
                    MainActivity.buttonSerad.SetBackgroundResource(Resource.Drawable.kompasNa);
                else
                    MainActivity.buttonSerad.SetBackgroundResource(Resource.Drawable.kompas);
            }
            catch
            {
                reader.Close();
            }
        }

        public void UlozNastaveni()
        {
            // false means the file is overwritten, so it always holds exactly the four current
            // values.
            StreamWriter writer = new StreamWriter(jmenoSouboru, false);
            writer.WriteLine(MainActivity.prvniZapnutiPoAktualizaci);
            writer.WriteLine(MainActivity.casPosledniAktualizaceDatZnetu);
            // bool.ToString writes "True" or "False", which NactiNastaveni reads back with
            // Convert.ToBoolean.
            writer.WriteLine(MainActivity.serazenoPodleVzdalenosti.ToString());
            writer.WriteLine(MainActivity.chciPouzivatUrcovaniPolohy.ToString());
            writer.Close();
        }

        /// <summary>
        /// Appends one line to a per-day file on an FTP server with the time, the stored version
        /// value and device details; any failure is swallowed, so the caller is never interrupted.
        /// </summary>
        public static void ZapisKontroluPristupuNaWebPage()
        {
            try
            {
                string adresa = "ftp://www.hotovky-data.example/hotovky_kontrola_poctu_pristupu_" + DateTime.Now.ToString("d.M.yyyy") + ".doc";
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(adresa);
                // APPE appends to the remote file, so each call adds a record instead of replacing
                // the day's file.
                request.Method = "APPE";
                // The login is set in the string resources and goes over TLS (explicit FTPS).
                request.EnableSsl = true;
                request.Credentials = new NetworkCredential(MainActivity.context.Resources.GetString(Resource.String.uzivatelFtp), MainActivity.context.Resources.GetString(Resource.String.hesloFtp));

                // Fallback record, used if reading the device details below throws.
                string zaznam = DateTime.Now.ToLongTimeString() + " " + MainActivity.prvniZapnutiPoAktualizaci + " :nelze ziskat info o telefonu.";

                try
                {
                    string vyrobce = Build.Manufacturer;
                    string model = Build.Model;
                    string verzeOS = Build.VERSION.Release;
                    string seriove = Build.Serial;
                    string verzeHotovek = MainActivity.prvniZapnutiPoAktualizaci;

                    zaznam = DateTime.Now.ToLongTimeString() + " VERZE HOTOVEK:" + verzeHotovek + " MODEL:" + vyrobce + "(" + model + ") VERZE OS:" + verzeOS + " ID:" + seriove + " \n";

                    // For the one serial shown here the record becomes a single space.
                    if (seriove == "DEVSERIAL00000")
                        zaznam = " ";
                }
                catch
                {
                }

                byte[] data = Encoding.UTF8.GetBytes(zaznam);
                // ContentLength is the UTF-8 byte count, not the character count; each accented
                // letter takes two bytes.
                request.ContentLength = data.Length;

                Stream stream = request.GetRequestStream();
                stream.Write(data, 0, data.Length);
                stream.Close();

                // Getting the response completes the upload; it is closed at once because only the
                // side effect is needed.
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                response.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps today's weekday to its Czech name; it also stores the name in denVtydnu before
        /// returning it.
        /// </summary>
        private static string ZiskejJakyJeDen()
        {
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Sunday: denVtydnu = "Neděle"; break;
                case DayOfWeek.Monday: denVtydnu = "Pondělí"; break;
                case DayOfWeek.Tuesday: denVtydnu = "Úterý"; break;
                case DayOfWeek.Wednesday: denVtydnu = "Středa"; break;
                case DayOfWeek.Thursday: denVtydnu = "Čtvrtek"; break;
                case DayOfWeek.Friday: denVtydnu = "Pátek"; break;
                case DayOfWeek.Saturday: denVtydnu = "Sobota"; break;
            }
            return denVtydnu;
        }

        /// <summary>
        /// Same download pattern as StahniSouborZwebuString, but for the standing menus: there is
        /// no success flag and no dialog, and any failure leaves nothing written, silently.
        /// </summary>
        public static void StahniSouborZwebuStalyListek(string urlCesta, string jmenoSouboru)
        {
            WebClient webClient = new WebClient();
            Uri uri = new Uri(urlCesta);
            webClient.Encoding = Encoding.UTF8;
            webClient.DownloadStringAsync(uri);

            webClient.DownloadStringCompleted += (s, e) =>
            {
                try
                {
                    string data = e.Result;
                    string slozka = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    jmenoSouboruIsCestouStalyListek = Path.Combine(slozka, jmenoSouboru);
                    File.WriteAllText(jmenoSouboruIsCestouStalyListek, data);
                    Log.Debug("dravobex", "data staleho listku načtena - DownloadCompleted");
                }
                catch
                {
                }
            };
        }

        /// <summary>
        /// Loads the standing menu file, finds the block whose index matches
        /// indexAktualniRestauraceZlistu and stores the whole block on the list entry at
        /// indexListuZlistuGrouPosition.
        /// </summary>
        public static void natahniStalyListekDoPole2(int indexListuZlistuGrouPosition, int indexAktualniRestauraceZlistu)
        {
            string slozka = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // The path is rebuilt from MainActivity's file name, so this works even if no download
            // finished in this session.
            jmenoSouboruIsCestouStalyListek = Path.Combine(slozka, MainActivity.jmenoSouboruZdrojovadaStalaJidla);
            // Until the standing menus have been downloaded there is nothing to load, and the
            // screen says that the menu is not yet available.
            if (!File.Exists(jmenoSouboruIsCestouStalyListek))
                return;

            StreamReader reader = new StreamReader(jmenoSouboruIsCestouStalyListek);
            string obsah = reader.ReadToEnd();
            reader.Close();

            string[] oddelovace = new string[] { "XXXXXX", "uuuuuuuuuuuu" };
            // The same markers as the daily file split it into one block per restaurant.
            string[] listky = obsah.Split(oddelovace, StringSplitOptions.None);

            foreach (string listek in listky)
            {
                string[] radky = listek.Split(new char[] { '\n' });
                try
                {
                    // The first three characters of the block's second line are its index, such as
                    // "007" giving 7; shorter or non-numeric lines throw and the block is skipped.
                    int indexRestaurace = Convert.ToInt32(radky[1].Substring(0, 3));
                    if (indexRestaurace == indexAktualniRestauraceZlistu)
                    {
                        // The whole block is stored, including the marker remainder and the index
                        // line; StalaNabidkaActivity skips those two lines. If several blocks
                        // match, the last one is kept.
                        JednotlivaJidla.jidlaList[indexListuZlistuGrouPosition].polozkyVseStala = listek;
                    }
                }
                catch
                {
                }
            }
        }
    }
}
