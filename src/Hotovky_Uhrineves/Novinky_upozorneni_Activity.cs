/*
 * News screen whose only action, the back button, finishes it; NoHistory keeps it off the back
 * stack once left.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Hotovky_Uhrineves
{
    [Activity(Label = "              Aktuality     ", Icon = "@drawable/icon", NoHistory=true, Theme="@style/Theme.ModraAktuality")]
    public class Novinky_upozorneni_Activity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Novinky_upozorneni_layout);

            Button ZpetButton=FindViewById<Button>(Resource.Id.buttonZpetzNovinek);

            // Finish returns to the screen that opened this one.
            ZpetButton.Click += delegate
            {
                Finish();
            };
        }
        }
    }
