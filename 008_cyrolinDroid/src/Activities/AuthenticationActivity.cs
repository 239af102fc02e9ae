using System;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Webkit;
using NorneDex.Native.Domain;

namespace cyrolin.Droid.Activities
{
    /// <summary>
    /// Runs a sign-in whose callback no app takes (an out-of-band, a localhost or a web address): started by
    /// AuthenticationManager, it shows the sign-in page in a WebView and completes the sign-in with the address the page
    /// is sent to once that is the callback. Back ends the sign-in as cancelled.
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

            var webView = new WebView(this);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new CallbackClient(this));
            SetContentView(webView);
            webView.LoadUrl(RequestUri.AbsoluteUri);
        }

        public override void OnBackPressed()
        {
            Tcs?.TrySetCanceled();
            base.OnBackPressed();
        }

        /// <summary>
        /// Catches the callback before the page goes there; the query does not count, as in MatchesCallbackUri.
        /// </summary>
        private sealed class CallbackClient : WebViewClient
        {
            private readonly Activity _activity;

            public CallbackClient(Activity activity)
            {
                _activity = activity;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                var uri = new Uri(request.Url.ToString());
                if (!ServiceLocatorCore.AuthenticationManager.MatchesCallbackUri(uri, CallbackUri))
                {
                    return false;
                }

                Tcs?.TrySetResult(uri);
                _activity.Finish();
                return true;
            }
        }
    }
}
