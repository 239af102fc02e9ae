/*
 * Launcher activity that shows the splash theme and immediately starts MainActivity; NoHistory
 * keeps it off the back stack, so Back does not return to it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;

namespace cyrolin.Droid
{
    [Activity(Theme = "@style/SplashTheme", MainLauncher = true, NoHistory = true, Label = "@string/app_display_name", Icon = "@mipmap/ic_launcher")]
    public class SplashActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            StartActivity(typeof(MainActivity));
        }
    }
}
