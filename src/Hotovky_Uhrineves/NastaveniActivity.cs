/*
 * Settings screen with one checkbox for location use. Ticking or clearing it re-sorts the shared
 * meal list by distance or by restaurant name and switches the sort button's icon on the main
 * screen. It then rebinds the main list to a new adapter and writes the settings file. The
 * MainActivity flags are set before Pomoc.UlozNastaveni is called, because that method writes
 * those same fields to disk.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;


namespace Hotovky_Uhrineves
{
    [Activity(Label = "Nastaveni", Icon = "@drawable/icon", Theme = "@android:style/Theme.Holo.NoActionBar")]
    public class NastaveniActivity : Activity
    {

       /// <summary>
       /// Used here only to write the settings file after each toggle.
       /// </summary>
       Pomoc pomoc = new Pomoc(); 

        /// <summary>
        /// This screen's own checkbox, not static, so that a closed screen is not kept in memory.
        /// </summary>
        public CheckBox checkBox1Poloha;
        public static CheckBox checkBoxNacitani;
       

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.nastaveniLayout);

            

            checkBox1Poloha = FindViewById<CheckBox>(Resource.Id.checkBoxPoloha);
            checkBox1Poloha.Click += checkPolohaClik;
            // The box starts in the state loaded into MainActivity, so it matches what the
            // settings file held.
            checkBox1Poloha.Checked = (MainActivity.chciPouzivatUrcovaniPolohy);


        }


        private void checkPolohaClik(object sender, EventArgs e)
        {
            if (checkBox1Poloha.Checked)
            {
                MainActivity.buttonSerad.SetBackgroundResource(Resource.Drawable.kompasNa);
                // OrderBy returns a new sorted list, so the shared static list is replaced, not
                // sorted in place; nearest restaurant first.
                JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy(o => o.vzdalenostOdRestaurace).ToList();

                // Both flags are set before UlozNastaveni below, which writes them to disk in this
                // state.
                MainActivity.chciPouzivatUrcovaniPolohy = true;
                MainActivity.serazenoPodleVzdalenosti = true;
                // A fresh adapter over the re-sorted list makes the main screen show the new
                // order.
                MainActivity.expandableDataAdapter.SetAdapter(new ExpandableDataAdapter(this, JednotlivaJidla.jidlaList));

                pomoc.UlozNastaveni();

            }
            else
            {
                MainActivity.buttonSerad.SetBackgroundResource(Resource.Drawable.kompas);
                // Clearing the box falls back to alphabetical order by restaurant name and stores
                // both flags as false.
                JednotlivaJidla.jidlaList = JednotlivaJidla.jidlaList.OrderBy(o => o.jmenoRestaurace).ToList();
                MainActivity.chciPouzivatUrcovaniPolohy = false;
                MainActivity.serazenoPodleVzdalenosti = false;
                MainActivity.expandableDataAdapter.SetAdapter(new ExpandableDataAdapter(this, JednotlivaJidla.jidlaList));

                pomoc.UlozNastaveni();

            }
        }

        protected override void OnStop()
        {
            base.OnStop();
        }


        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }
       
        }
    }
