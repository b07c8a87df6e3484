/*
 * Holds the data for one restaurant as shown in the expandable list: identity, address, web link,
 * location, lunch hours, amenity flags, distance, search and load state, and the menu text. The
 * static jidlaList holds all restaurants and is indexed by group position in
 * ExpandableDataAdapter, so the order of its entries is the order of the list rows.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Locations;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Text;
using Android.Net;



namespace Hotovky_Uhrineves
{
    public class JednotlivaJidla
    {
        /// <summary>
        /// Shared by every instance; the adapter reads its Count as the number of groups and
        /// indexes it from the button handlers.
        /// </summary>
        public static List<JednotlivaJidla> jidlaList;

        // universal properties
        public int indexRestaurace { get; set; }

        public string jmenoRestaurace { get; set; }
        public string adresaRestaurace { get; set; }
        public string webovaAdresaRestaurace { get; set; }

        public double polohaLat { get; set; }
        public double polohaLong { get; set; }
        /// <summary>
        /// Shown together as "Obědy: " + otevrenoOD + "-" + otevrenoDO.
        /// </summary>
        public string otevrenoOD { get; set; }
        public string otevrenoDO { get; set; }

        public Android.Locations.Location polohaLatLong { get; set; }

        public bool kurackaRestauraceAno { get; set; }

        public bool wifiAno { get; set; }

        /// <summary>
        /// In metres; a value of 0 is shown as unknown.
        /// </summary>
        public double vzdalenostOdRestaurace { get; set; }

        public bool retauraceObsahujeHledaneJidlo { get; set; }
        /// <summary>
        /// The adapter checks it for two fixed no-menu messages that start with &gt;&gt;.
        /// </summary>
        public string restauraceObsahujeNactenaDataAnoNE { get; set; }

        /// <summary>
        /// Line-separated menu text in which &gt;&gt;, &lt;&lt; and €€ mark headings, dishes and
        /// other rows; any other line except Nacteno is an item that may end with a price.
        /// </summary>
        public string polozkyVseHotovky { get; set; }
        public string polozkyVseStala { get; set; }

        public string polozka0 { get; set; }
        public string polozka1 { get; set; }
        public string polozka2 { get; set; }
        public string polozka3 { get; set; }
        public string polozka4 { get; set; }
        public string polozka5 { get; set; }
        public string polozka6 { get; set; }
        public string polozka7 { get; set; }
        public string polozka8 { get; set; }
        public string polozka9 { get; set; }
        public string polozka10 { get; set; }
        public string polozka11 { get; set; }
        public string polozka12 { get; set; }
        public string polozka13 { get; set; }
        public string polozka14 { get; set; }
        public string polozka15 { get; set; }
        public string polozka16 { get; set; }
        public string polozka17 { get; set; }
        public string polozka18 { get; set; }
        public string polozka19 { get; set; }
        public string polozka20 { get; set; }
        public string polozka21 { get; set; }
        public string polozka22 { get; set; }
        public string polozka23 { get; set; }
        public string polozka24 { get; set; }
        public string polozka25 { get; set; }
        public string polozka26 { get; set; }
        public string polozka27 { get; set; }
        public string polozka28 { get; set; }
        public string polozka29 { get; set; }
        public string polozka30 { get; set; }


    }




}
