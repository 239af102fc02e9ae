using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace cyrolin.Droid.Activities
{
    /// <summary>
    /// Runs a browser sign-in whose callback is a web address: started by AuthenticationManager, it
    /// opens the sign-in page in the browser; started again with the callback address the browser
    /// was sent back to, it completes the sign-in with that address.
    /// </summary>
    [Activity]
    public class AuthenticationActivity : Activity
    {
        public static Uri RequestUri { get; set; }

        public static Uri CallbackUri { get; set; }

        public static TaskCompletionSource<Uri> Tcs { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Intent?.Data == null)
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(RequestUri.AbsoluteUri)));
            }
            else
            {
                Tcs?.TrySetResult(new Uri(Intent.Data.ToString()));
            }

            Finish();
        }
    }
}
