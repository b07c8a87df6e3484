/*
 * About screen that only shows its static layout.
 */
using Android.App;
using Android.Content;
using Android.OS;

namespace Hotovky_Uhrineves
{
    [Activity(Label = "O programu", Icon = "@drawable/icon", Theme = "@android:style/Theme.Holo.NoActionBar")]
    public class OprogramuActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.oprogramuLayout);
        }
    }
}
