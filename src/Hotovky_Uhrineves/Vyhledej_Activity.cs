/*
 * Dialog-style food search. The soft keyboard is forced up on open. Enter or OK runs Hledej once,
 * guarded by a counter. One special input opens ZavoryActivity instead, and input under three
 * characters is rejected. Otherwise the text is lowercased, trimmed and stripped of diacritics,
 * NajdiJidlo flags every restaurant whose daily items contain it, a toast reports the result, the
 * keyboard is hidden, the dialog finishes and the main list is rebound so the flags show.
 */
using System;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Text;
using Android.Text.Method;
using Android.Util;

using System.Threading;
using System.Globalization;
using System.Net.NetworkInformation;
using Android.Provider;
using Android.Locations;
using Android.Net;
using Android.Graphics;


namespace Hotovky_Uhrineves
{
    [Activity(Label = "Hledané jídlo:", MainLauncher = false, Icon = "@drawable/talir", Theme = "@android:style/Theme.Holo.Dialog",NoHistory=true)]
    public class Vyhledej_Activity : Activity
    {
      
        private EditText edittextVstupniText;
        private LinearLayout layoutOK;
        private Button buttonOK;


       /// <summary>
       /// The normalized last query; static, so it stays readable after this dialog has finished.
       /// </summary>
       public static string hledaneJidlo = "xxxxx";

        private InputMethodManager inputMethodManager;

        /// <summary>
        /// Counts search attempts; only the first goes ahead, so Enter and OK firing together
        /// search once. It is reset to 0 when the input is too short.
        /// </summary>
        private int poradiHledaniJidla;
        private int pocetZobrazeni;

        /// <summary>
        /// Written by NajdiJidlo; Hledej keeps its result in a local of the same name.
        /// </summary>
        public static Boolean jakDopadloVyhledaniJidla;

        private Pomoc pomoc = new Pomoc();
       
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.vyhledatLayout);

            inputMethodManager = GetSystemService(Context.InputMethodService) as InputMethodManager;

            edittextVstupniText = FindViewById<EditText>(Resource.Id.editText1);
            layoutOK = FindViewById<LinearLayout>(Resource.Id.layoutOK);
            buttonOK = FindViewById<Button>(Resource.Id.buttonHledatOK);

            buttonOK.Click += ButtonOKClick;

            edittextVstupniText.Text = "";

            UkazKlavesnici(edittextVstupniText);

            // Other keys are left unhandled so they reach the text field; only Enter on key down
            // searches and is consumed.
            edittextVstupniText.KeyPress += (sender1, e1) =>
            {
                e1.Handled = false;
                if (e1.Event.Action == KeyEventActions.Down && e1.KeyCode == Keycode.Enter)
                {
                    Hledej();
                    e1.Handled = true;
                }

            };

            poradiHledaniJidla = 0;
        }

        private void ButtonOKClick(object sender, EventArgs e)
        {

        layoutOK.SetBackgroundColor(Android.Graphics.Color.Gray);

        // The search is posted back to the UI thread, so it runs after this handler returns and
        // after the background has already been reset below.
        ThreadPool.QueueUserWorkItem(o =>
        {
            RunOnUiThread(() => Hledej());
        });

        layoutOK.SetBackgroundColor(Android.Graphics.Color.Transparent);
        }

        private void Hledej() // volá se z OKbuttonClick a z EditText.Enteru)
        {
           
            poradiHledaniJidla++;
            if (poradiHledaniJidla != 1) return;

            // This one input opens ZavoryActivity instead of searching.
            if (edittextVstupniText.Text == "1251")
                {
                    SchovejKlavesnici(edittextVstupniText);
                    StartActivity(typeof(ZavoryActivity));
                    return;
                }

            // The length is counted before trimming, so "ab" is rejected but spaces count toward
            // the three characters.
            if (edittextVstupniText.Text.Length<=2) 
                {
                    Toast.MakeText(this, "Zadejte prosím, delší vyhledávací řetězec", ToastLength.Short).Show();

                    poradiHledaniJidla = 0;
                    return;
                }

            Toast.MakeText(this, "Hledám " + edittextVstupniText.Text + "...", ToastLength.Short).Show();

            string text = edittextVstupniText.Text.ToLower().Trim();
            // For example "Guláš " becomes "gulas", which matches any letter case or accents in
            // the menu text.
            hledaneJidlo = OdstranDiakritiku(text);

           Boolean jakDopadloVyhledaniJidla = NajdiJidlo(hledaneJidlo); //volá odpovídající metodu
                   

            if (jakDopadloVyhledaniJidla) Toast.MakeText(this, "Nalezeno", ToastLength.Short).Show();
            else Toast.MakeText(this, "Nenalezeno", ToastLength.Short).Show();

            SchovejKlavesnici(edittextVstupniText);
            Finish();
            // Rebinding after the search lets the main list show the flags NajdiJidlo set.
            MainActivity.expandableDataAdapter.SetAdapter(new ExpandableDataAdapter(this, JednotlivaJidla.jidlaList));

        }

        public void UkazKlavesnici(EditText edit) // volá se z this.OnCreate
            {
                edit.RequestFocus();
                InputMethodManager mgr = GetSystemService(Context.InputMethodService) as InputMethodManager;
                // Forced showing, followed by the toggle, brings the keyboard up even though the
                // dialog has just opened.
                mgr.ShowSoftInput(edit, ShowFlags.Forced);
                mgr.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
                pocetZobrazeni++;
                Log.Debug("dravobex", "klavesnice byla zobrazena");
            }

               public void SchovejKlavesnici(EditText edit) //  volá se z hledej metody
            {
                InputMethodManager mgr = GetSystemService(Context.InputMethodService) as InputMethodManager;
                mgr.HideSoftInputFromWindow(edit.WindowToken, 0);
            }

               /// <summary>
               /// The forced keyboard stays up until it is hidden, also when Back closes the dialog.
               /// </summary>
               public override void OnBackPressed()
               {
                   SchovejKlavesnici(edittextVstupniText);
                   base.OnBackPressed();
               }

               /// <summary>
               /// Every restaurant's flag is reset first, so the flags left from the previous
               /// search are cleared. Menu text gets the same accent removal and lowercasing as the
               /// query, and the method returns true if any restaurant matched.
               /// </summary>
               public bool NajdiJidlo(string hledaneJidlo) // volá se z hledej metody
               {
                   jakDopadloVyhledaniJidla = false;
                   string textKprohledani;
                   foreach (JednotlivaJidla JenoJidlo in JednotlivaJidla.jidlaList)
                   {
                       JenoJidlo.retauraceObsahujeHledaneJidlo = false;

                       textKprohledani = OdstranDiakritiku(JenoJidlo.polozkyVseHotovky);
                       if (textKprohledani.ToLower().Contains(hledaneJidlo))
                       {
                           JenoJidlo.retauraceObsahujeHledaneJidlo = true;
                           jakDopadloVyhledaniJidla = true;
                       }
                   }
                   return jakDopadloVyhledaniJidla;
               }
       

        /// <summary>
        /// FormD splits letters such as "ř" into a base letter and a combining mark; dropping the
        /// NonSpacingMark characters and recomposing turns "Řízek" into "Rizek". Letters with no
        /// decomposition stay as they are.
        /// </summary>
        public static String OdstranDiakritiku(String text) 
        {
            string normalizedString = text.Normalize(NormalizationForm.FormD);
            StringBuilder stringBuilder = new StringBuilder();

            foreach (char c in normalizedString)
            {
                UnicodeCategory unicodeCategory = System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c);
                if (unicodeCategory != UnicodeCategory.NonSpacingMark)
                {
                    stringBuilder.Append(c);
                }
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);

                    }

        }
    }
