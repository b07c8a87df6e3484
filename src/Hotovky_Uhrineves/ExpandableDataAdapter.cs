/*
 * Fills an Android expandable list with one group row per restaurant and a single child per group
 * that shows that restaurant's menu. GetGroupView shows the name, address, lunch hours, smoking
 * and Wi-Fi icons, a status icon and the distance. GetChildView splits the restaurant's
 * polozkyVseHotovky text into lines, turns each marked line into a row, and then wires a web
 * button and a map button. Both views are inflated afresh on each call and slide in with a 500 ms
 * translate animation. The group count and the button handlers read the static
 * JednotlivaJidla.jidlaList, while the row content reads the list passed to the constructor, so
 * both must hold the same restaurants in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using System.IO;
using Android.Graphics;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Util;
using System.Text.RegularExpressions;
using Android.Net;
using Android.Views.Animations;

namespace Hotovky_Uhrineves
{
    public class ExpandableDataAdapter : BaseExpandableListAdapter
    {
        /// <summary>
        /// Used to inflate layouts, to create the rows built in GetChildView and to start the
        /// browser and map activities.
        /// </summary>
        readonly Activity context;

        readonly List<JednotlivaJidla> jidlaList;

        public static int groupPositionProStalyListek;
        /// <summary>
        /// Shared by all instances; GetChildView sets it to true whenever a menu child is drawn,
        /// and nothing here resets it.
        /// </summary>
        public static bool jeZobrazeno;

        public ExpandableDataAdapter(Activity context, List<JednotlivaJidla> jidlaList)
        {
            this.context = context;
            this.jidlaList = jidlaList;
        }

        /// <summary>
        /// Builds the header row for the restaurant at position, reading its fields from the
        /// constructor's list.
        /// </summary>
        public override View GetGroupView(int position, bool isExpanded, View convertView, ViewGroup parent)
        {
            Log.Debug("dev-GetGroupView", "position: " + position);

            View view = convertView;
            view = context.LayoutInflater.Inflate(Resource.Layout.RestauraceLayout, null);

            // Slides the row down from 50 pixels above into its final position.
            Animation animacePrekrytoloListviem = new TranslateAnimation(0, 0, -50, 0);
            animacePrekrytoloListviem.Duration = 500;
            view.StartAnimation(animacePrekrytoloListviem);
            animacePrekrytoloListviem = null;

            JednotlivaJidla jednotlivaJidla = jidlaList[position];

            view.FindViewById<TextView>(Resource.Id.nazevRestaceView).Text = jednotlivaJidla.jmenoRestaurace;
            // Rows for restaurants that matched the current search get a faint green background,
            // since the colour is ARGB with a low alpha.
            if (jednotlivaJidla.retauraceObsahujeHledaneJidlo)
            {
                view.SetBackgroundColor(Android.Graphics.Color.ParseColor("#200bff00"));
            }

            view.FindViewById<TextView>(Resource.Id.adresaRestaurace).Text = jednotlivaJidla.adresaRestaurace;
            view.FindViewById<TextView>(Resource.Id.restOteviraciDobaView).Text = "Obědy: " + jednotlivaJidla.otevrenoOD + "-" + jednotlivaJidla.otevrenoDO;
            view.FindViewById<TextView>(Resource.Id.restOteviraciDobaView).SetTextColor(Android.Graphics.Color.White);

            if (jednotlivaJidla.kurackaRestauraceAno == false)
            {
                view.FindViewById<ImageView>(Resource.Id.kurackaRestVBod).SetBackgroundResource(Resource.Drawable.KurackaBlack2);
            }
            else
            {
                view.FindViewById<ImageView>(Resource.Id.kurackaRestVBod).SetBackgroundResource(Resource.Drawable.Kurackajedna);
            }

            if (jednotlivaJidla.wifiAno == true)
            {
                view.FindViewById<ImageView>(Resource.Id.wifiRestVBod).SetBackgroundResource(Resource.Drawable.WifiIkona);
            }
            else
            {
                view.FindViewById<ImageView>(Resource.Id.wifiRestVBod).SetBackgroundColor(Android.Graphics.Color.Transparent);
            }

            // The status icon is chosen in priority order: red when the data marker carries either
            // of the two no-menu messages, otherwise yellow for a search hit, otherwise green. A
            // restaurant with no menu stays red even if it is flagged as a search hit.
            if (jednotlivaJidla.restauraceObsahujeNactenaDataAnoNE.Contains(">>Zatím nejsou dostupná žádná data ") ||
                  jednotlivaJidla.restauraceObsahujeNactenaDataAnoNE.Contains(">>Restaurace dnes nenabízí hotová jídla."))
            {
                view.FindViewById<ImageView>(Resource.Id.restauraceObsahujeNactenaDataAnoNE).SetBackgroundResource(Resource.Drawable.Cervapaperr2);
            }
            else if (jednotlivaJidla.retauraceObsahujeHledaneJidlo)
            {
                view.FindViewById<ImageView>(Resource.Id.restauraceObsahujeNactenaDataAnoNE).SetBackgroundResource(Resource.Drawable.Yellowpaber);
            }
            else
            {
                view.FindViewById<ImageView>(Resource.Id.restauraceObsahujeNactenaDataAnoNE).SetBackgroundResource(Resource.Drawable.Zelankapaper);
            }

            // A distance of exactly 0 is treated as unknown. Otherwise N0 rounds to whole metres
            // with group separators, so 1234.6 becomes "1,235 m", with the separator set by the
            // current culture.
            if (jednotlivaJidla.vzdalenostOdRestaurace != 0)
            {
                view.FindViewById<TextView>(Resource.Id.opvzdalenostOdRestaurace).Text = jednotlivaJidla.vzdalenostOdRestaurace.ToString("N0") + " m";
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.opvzdalenostOdRestaurace).Text = "? m";
            }

            // When location use is off, the unknown marker overrides any stored distance.
            if (MainActivity.chciPouzivatUrcovaniPolohy == false)
            {
                view.FindViewById<TextView>(Resource.Id.opvzdalenostOdRestaurace).Text = "? m";
            }

            return view;
        }

        /// <summary>
        /// Builds the single child of a group: the menu of the restaurant at groupPosition plus its
        /// web and map buttons. childPosition is only logged, since each group has exactly one
        /// child.
        /// </summary>
        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            Log.Debug("dev-GetChilView", "groupPosition: " + groupPosition + " childPosition: " + childPosition);
            jeZobrazeno = true;

            View view = convertView;
            view = context.LayoutInflater.Inflate(Resource.Layout.HotovkyLayout, null);

            // Starts 1000 pixels above, so the menu appears to drop in below its header.
            Animation animacePrekrytoloListviem = new TranslateAnimation(0, 0, -1000, 0);
            animacePrekrytoloListviem.Duration = 500;
            view.StartAnimation(animacePrekrytoloListviem);
            animacePrekrytoloListviem = null;

            LinearLayout celyLayoutScrollView = view.FindViewById<LinearLayout>(Resource.Id.HotovkyScrollViewLinearLayout);

            JednotlivaJidla jedenRestLayout = jidlaList[groupPosition];

            StringReader stringReaderRozdeleniZaznamu = new StringReader(jedenRestLayout.polozkyVseHotovky);
            string sbKazdyZaznamZvlast = "";

            // Each line is classified by the first marker that matches, tested in the order >>,
            // <<, €€, so a line holding both >> and << becomes a heading. The marker is stripped
            // from the shown text.
            while ((sbKazdyZaznamZvlast = stringReaderRozdeleniZaznamu.ReadLine()) != null)
            {
                if (sbKazdyZaznamZvlast.Contains(">>"))
                {
                    // Heading row: white text at 17 sp, with no layout weight.
                    string nazevPolevky = sbKazdyZaznamZvlast.Replace(">>", "");

                    LinearLayout obalVzniklyVcykluLayout = new LinearLayout(context);
                    obalVzniklyVcykluLayout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    obalVzniklyVcykluLayout.Orientation = Orientation.Horizontal;

                    TextView tvNazevPolevky = new TextView(context);
                    tvNazevPolevky.Text = nazevPolevky;
                    tvNazevPolevky.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                    tvNazevPolevky.SetTextColor(Android.Graphics.Color.White);
                    tvNazevPolevky.TextSize = 17;

                    obalVzniklyVcykluLayout.AddView(tvNazevPolevky);
                    celyLayoutScrollView.AddView(obalVzniklyVcykluLayout);
                }
                else if (sbKazdyZaznamZvlast.Contains("<<"))//výpis jídla
                {
                    string popisJidla = sbKazdyZaznamZvlast.Replace("<<", "");

                    LinearLayout obalVzniklyVcykluLayout = new LinearLayout(context);
                    obalVzniklyVcykluLayout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    obalVzniklyVcykluLayout.Orientation = Orientation.Horizontal;

                    TextView tvPopisJidla = new TextView(context);
                    tvPopisJidla.Text = popisJidla;
                    // Weight 1 lets the description take the remaining width of the row.
                    tvPopisJidla.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1f);
                    tvPopisJidla.SetTextColor(Android.Graphics.Color.ParseColor("#ffffa600"));

                    // The search test runs on the text after OdstranDiakritiku and lowercasing,
                    // and Contains compares ordinally, so Vyhledej_Activity.hledaneJidlo only
                    // matches when it is in that same form.
                    string textCelyHezkyUpraveny = Vyhledej_Activity.OdstranDiakritiku(tvPopisJidla.Text);
                    if (textCelyHezkyUpraveny.ToLower().Contains(Vyhledej_Activity.hledaneJidlo))
                    {
                        tvPopisJidla.SetTextColor(Android.Graphics.Color.Green);
                    }
                    obalVzniklyVcykluLayout.AddView(tvPopisJidla);
                    celyLayoutScrollView.AddView(obalVzniklyVcykluLayout);
                }
                else if (sbKazdyZaznamZvlast.Contains("€€"))
                {
                    // €€ lines are shown in a beige colour, with no price split and no search
                    // highlight.
                    string symbol = sbKazdyZaznamZvlast.Replace("€€", "");

                    LinearLayout obalVzniklyVcykluLayout = new LinearLayout(context);
                    obalVzniklyVcykluLayout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    obalVzniklyVcykluLayout.Orientation = Orientation.Horizontal;

                    TextView tvPopisJidla = new TextView(context);
                    tvPopisJidla.Text = symbol;
                    tvPopisJidla.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1f);
                    tvPopisJidla.SetTextColor(Android.Graphics.Color.ParseColor("#CDB17A"));

                    obalVzniklyVcykluLayout.AddView(tvPopisJidla);
                    celyLayoutScrollView.AddView(obalVzniklyVcykluLayout);
                }
                else if (sbKazdyZaznamZvlast.Equals("Nacteno") == false)//výpis ceny
                {
                    LinearLayout obalVzniklyVcykluLayout = new LinearLayout(context);
                    obalVzniklyVcykluLayout.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    obalVzniklyVcykluLayout.Orientation = Orientation.Horizontal;
                    obalVzniklyVcykluLayout.SetPadding(0,0,0,10);

                    TextView tvPopisJidla = new TextView(context);

                    // The pattern finds the last run of digits in the line, because the lookahead
                    // forbids any digit after it. With no digits, the match is empty and its Index
                    // is 0.
                    Match match = Regex.Match(sbKazdyZaznamZvlast, @"(\d+)(?!.*\d)");
                    int indexCeny = match.Index;
                    bool zadnaCenaNenalezena = false;

                    int delka = sbKazdyZaznamZvlast.Length;

                    // The digits count as a price only if they start within the last 8 characters
                    // and after position 2. For "Svíčková 129,-" (length 14), the digits start at
                    // 9, and 9 >= 6 and 9 > 2, so the text is "Svíčková " and the price is "129
                    // Kč". For "150g kuře", they start at 0, so the whole line is shown with no
                    // price.
                    if (indexCeny >= delka - 8 && indexCeny > 2)
                    {
                        tvPopisJidla.Text = sbKazdyZaznamZvlast.Substring(0, indexCeny);
                    }
                    else
                    {
                        zadnaCenaNenalezena = true;
                        tvPopisJidla.Text = sbKazdyZaznamZvlast;
                    }

                    tvPopisJidla.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent, 1f);
                    tvPopisJidla.SetTextColor(Android.Graphics.Color.ParseColor("#ffffa600"));

                    string textCelyHezkyUpraveny = Vyhledej_Activity.OdstranDiakritiku(tvPopisJidla.Text);
                    if (textCelyHezkyUpraveny.ToLower().Contains(Vyhledej_Activity.hledaneJidlo))
                    {
                        tvPopisJidla.SetTextColor(Android.Graphics.Color.Green);
                    }
                    obalVzniklyVcykluLayout.AddView(tvPopisJidla);

                    TextView tvCenaJidla = new TextView(context);
                    // Extracts the same last run of digits as above; the value is discarded below
                    // when no price was accepted.
                    string tisic = Regex.Match(sbKazdyZaznamZvlast, @"(\d+)(?!.*\d+)").Value;
                    tvCenaJidla.Text = tisic + " Kč";
                    if (zadnaCenaNenalezena == true)
                    {
                        tvCenaJidla.Text = "";
                    }

                    tvCenaJidla.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                    tvCenaJidla.SetTextColor(Android.Graphics.Color.ParseColor("#ffffa600"));
                    // Right gravity keeps prices aligned at the row's right edge, after the
                    // weighted description.
                    tvCenaJidla.Gravity = GravityFlags.Right;
                    obalVzniklyVcykluLayout.AddView(tvCenaJidla);

                    celyLayoutScrollView.AddView(obalVzniklyVcykluLayout);
                }
            }

            Button adresaRestGo = view.FindViewById<Button>(Resource.Id.adresaRestGo);
            adresaRestGo.Focusable = false; // hlavně to výbírá editable button
            adresaRestGo.FocusableInTouchMode = false;
            adresaRestGo.Clickable = true;

            // The comparison is exact, so it only matches when the stored name ends with a
            // carriage return.
            if (JednotlivaJidla.jidlaList[groupPosition].jmenoRestaurace == "U Kallaschů\r")
            {
                adresaRestGo.Text = "Speciality - Gastro akce";
                adresaRestGo.SetTextColor(Android.Graphics.Color.Green);
            }

            // The handler captures groupPosition and reads the URL at click time. The ActionView
            // intent leaves it to the system to choose an app for the address.
            adresaRestGo.Click += (sender, e) =>
            {
                string jednotlivaUrl = JednotlivaJidla.jidlaList[groupPosition].webovaAdresaRestaurace;
                Android.Net.Uri uriWebURL = Android.Net.Uri.Parse(jednotlivaUrl);
                Intent chrome = new Intent(Intent.ActionView, uriWebURL);
                context.StartActivity(chrome);
            };

            Button mapyGo = view.FindViewById<Button>(Resource.Id.mapyGo);
            mapyGo.Focusable = false; // hlavně to výbírá editable button
            mapyGo.FocusableInTouchMode = false;
            mapyGo.Clickable = true;
            // Builds a text query for the map app from the name and address, with overrides for
            // three names.
            mapyGo.Click += (sender, e) =>
            {
                string jednotlivaMapsLat = JednotlivaJidla.jidlaList[groupPosition].polohaLat.ToString();
                string jednotlivaMapsLong = JednotlivaJidla.jidlaList[groupPosition].polohaLong.ToString();

                string mapaJmenoRestaurace = JednotlivaJidla.jidlaList[groupPosition].jmenoRestaurace;
                string mapaAdresaRestaurace = JednotlivaJidla.jidlaList[groupPosition].adresaRestaurace;

                // Replacing commas keeps a dot as the decimal separator when the current culture
                // formats doubles with a comma.
                jednotlivaMapsLat = jednotlivaMapsLat.Replace(",", ".");
                jednotlivaMapsLong = jednotlivaMapsLong.Replace(",", ".");
                string hledanyRestOnline = mapaJmenoRestaurace + " " + mapaAdresaRestaurace;

                // The overrides run in sequence, so if a name contained more than one of these
                // strings, the last one wins.
                if (mapaJmenoRestaurace.Contains("Jídelna pizza Šroubek"))
                {
                    hledanyRestOnline = "Šroubek Uhříněves";
                }
                if (mapaJmenoRestaurace.Contains("Jídelna Uhříněves"))
                {
                    hledanyRestOnline = "Přátelství 167/77";
                }

                if (mapaJmenoRestaurace.Contains("Pitkovický dvůr"))
                {
                    hledanyRestOnline = "Žampiónová 30, Praha 10 - Pitkovice";
                }

                // The geo URI centred at 0,0 with a q= query lets the map app search by text
                // rather than by coordinates; the text is encoded so that "&" or "#" in it stays in
                // the query.
                Android.Net.Uri uriMapyGeo = Android.Net.Uri.Parse("geo: 0,0?q=" + Android.Net.Uri.Encode(hledanyRestOnline));

                Intent intentMapsGeo = new Intent(Intent.ActionView, uriMapyGeo);
                context.StartActivity(intentMapsGeo);
            };

            return view;
        }

        /// <summary>
        /// Always 1: the whole menu of a restaurant is one child view built by GetChildView.
        /// </summary>
        public override int GetChildrenCount(int groupPosition)
        {
            int pp = 1;
            return pp;
        }

        /// <summary>
        /// Counts the static list, not the list passed to the constructor.
        /// </summary>
        public override int GroupCount
        {
            get { return JednotlivaJidla.jidlaList.Count; }
        }

        /// <summary>
        /// Returns no data object; the views read from the lists by position instead.
        /// </summary>
        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        /// <summary>
        /// Like GetChild, no group object is returned.
        /// </summary>
        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        /// <summary>
        /// Ids are the positions themselves, which HasStableIds below declares stable.
        /// </summary>
        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            return true;
        }

        public override bool HasStableIds
        {
            get { return true; }
        }
    }
}
