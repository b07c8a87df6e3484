/*
 * Standing menu screen for the restaurant at ExpandableDataAdapter.groupPositionProStalyListek. It
 * reads the block stored in polozkyVseStala line by line and builds one horizontal row per line in
 * the layout's container. The first two lines of the block are skipped. A line with ">>" becomes a
 * white heading, a line with "€€" becomes gold text, and any other line is split into a dish name
 * and the last number on the line, shown as a price in Kč. With no block loaded yet, it shows a
 * toast and closes.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics;

using System.IO;
using System.Text.RegularExpressions;

namespace Hotovky_Uhrineves
{
    [Activity(Label = "Stalá nabídka", NoHistory = true, Icon = "@drawable/icon", Theme = "@android:style/Theme.Holo.NoActionBar")]
    public class StalaNabidkaActivity : Activity
    {
        private int poradi=-1;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.stalaNabidkaLayout);

            TextView nazevRestaurace = FindViewById<TextView>(Resource.Id.textViewNazevRestaurace1);
            nazevRestaurace.Text = JednotlivaJidla.jidlaList[ExpandableDataAdapter.groupPositionProStalyListek].jmenoRestaurace;

            LinearLayout stalaNabidka = FindViewById<LinearLayout>(Resource.Id.linearLayoutProStalouNabidku);

                // null means natahniStalyListekDoPole2 has not filled this entry, for example
                // before the standing menus are downloaded.
                if (JednotlivaJidla.jidlaList[ExpandableDataAdapter.groupPositionProStalyListek].polozkyVseStala == null)
                {
                    Toast.MakeText(this, "Lístek ještě není k dispozici", ToastLength.Short).Show();
                    Finish();
                    return;
                }

                // StringReader.ReadLine handles both "\n" and "\r\n" endings and returns null at
                // the end, which ends the loop.
                StringReader reader = new StringReader(JednotlivaJidla.jidlaList[ExpandableDataAdapter.groupPositionProStalyListek].polozkyVseStala);

                String radek = "";
                while ((radek = reader.ReadLine()) != null)
                {
                    poradi++;
                    if (poradi > 1)
                    {
                       
                        // ">>" marks a heading: the marker is removed and the text is shown white
                        // at size 17.
                        if (radek.Contains(">>"))
                        {
                            String textProView = radek.Replace(">>", "");

                            LinearLayout linearLayoutRadku = new LinearLayout(this);
                            linearLayoutRadku.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                            linearLayoutRadku.Orientation = Orientation.Horizontal;
                            TextView textView2 = new TextView(this);
                            textView2.Text = textProView;
                            textView2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent);
                            textView2.SetTextColor(Color.White);
                            textView2.TextSize = (17);
                            linearLayoutRadku.AddView(textView2);
                            stalaNabidka.AddView(linearLayoutRadku);
                        }
                        else 
                        
                            if (radek.Contains("€€"))
                        {
                            // "€€" marks a note line: the marker is removed and the text is shown
                            // in gold, with a weight of 1 so that it fills the row.
                            String textProView = radek.Replace("€€", "");

                            LinearLayout linearLayoutRadku = new LinearLayout(this); 
                            linearLayoutRadku.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                            linearLayoutRadku.Orientation = Orientation.Horizontal;  

                            TextView textView2 = new TextView(this);
                            textView2.Text = textProView;
                            textView2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent, 1F);
                            textView2.SetTextColor(Color.ParseColor("#CDB17A"));
                            linearLayoutRadku.AddView(textView2);
                            stalaNabidka.AddView(linearLayoutRadku);
                        }
                        else
                        {
                            // Any other line is a priced dish with top padding of 15 pixels; the
                            // name takes the remaining width and the price sits right-aligned.
                            LinearLayout linearLayoutRadku = new LinearLayout(this);
                            linearLayoutRadku.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                            linearLayoutRadku.Orientation = Orientation.Horizontal;
                            linearLayoutRadku.SetPadding(0, 15, 0, 0);

                            TextView textView1 = new TextView(this);
                            // The pattern matches the last run of digits on the line: in "Řízek
                            // 250 g 129" it matches "129", so the name is "Řízek 250 g ". A line
                            // with no digits gives index 0, an empty name and a price of " Kč".
                            int index = Regex.Match(radek, "(\\d+)(?!.*\\d)").Index;
                            textView1.Text = radek.Substring(0, index);
                            textView1.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent, 1F);
                            textView1.SetTextColor(Color.ParseColor("#ffffa600"));
                            linearLayoutRadku.AddView(textView1);

                            TextView textView2 = new TextView(this);

                            String cisloVciTecke = Regex.Match(radek, "(\\d+)(?!.*\\d)").Value;
                            textView2.Text = cisloVciTecke + " Kč";
                            textView2.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.FillParent);
                            textView2.SetTextColor(Color.ParseColor("#ffffa600"));
                            textView2.Gravity = GravityFlags.Right;
                            linearLayoutRadku.AddView(textView2);

                            stalaNabidka.AddView(linearLayoutRadku);
                        }
                        }

                   

                }
           } 
        }
    }
