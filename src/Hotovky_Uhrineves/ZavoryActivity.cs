/*
 * Screen with two buttons: one opens a store listing through a view intent, the other finishes the
 * screen. If starting the intent throws, the screen checks the active network and shows a toast
 * only when there is none or it is not connected; otherwise the failure passes silently. NoHistory
 * keeps the screen off the back stack.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Net;


namespace Hotovky_Uhrineves
{
    [Activity(Label = "", Icon = "@drawable/icon", Theme = "@android:style/Theme.Holo.NoActionBar", NoHistory = true)]
    public class ZavoryActivity : Activity
    {
        private Button buttonInstaluj;
        private Button buttonZpet;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.zavoryLayout);

            buttonInstaluj = FindViewById<Button>(Resource.Id.buttonInstalujZavory);
            buttonInstaluj.Click += delegate
            {

                try
                {
                    // ActionView hands the link to whichever app handles it; StartActivity throws
                    // when none can.
                    Android.Net.Uri uri = Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=cz.geo.zavory2014");
                    Intent intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                }
                catch
                {
                    ConnectivityManager connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);

                    NetworkInfo net = connectivityManager.ActiveNetworkInfo;
                    // ActiveNetworkInfo is null when no network is active, so both checks are
                    // needed.
                    if (net == null || !net.IsConnected)
                    {
                        Toast.MakeText(this, "Pravděpodobně nemáte připojení k internetu.", ToastLength.Long).Show();
                    }
                }
            };

            buttonZpet = FindViewById<Button>(Resource.Id.buttonZpet);
            buttonZpet.Click += delegate
            {
                Finish();
            };
        }
    }
}
