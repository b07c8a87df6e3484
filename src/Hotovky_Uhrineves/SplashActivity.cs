/*
 * Launcher activity that only starts MainActivity; NoHistory keeps Back from returning to it.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace Hotovky_Uhrineves
{
    [Activity(NoHistory = true, MainLauncher = true, Label = "Hotovky Uhříněves", Theme = "@style/Theme.Splash", Icon = "@drawable/talir")]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            StartActivity(typeof(MainActivity));
        }
    }
}
