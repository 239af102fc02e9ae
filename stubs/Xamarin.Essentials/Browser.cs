// Stands in for Xamarin.Essentials.Browser and Launcher on the stand-in Android phone: the device records and prints
// the address it was asked to open. The browser comes over the app (Android.App.StandInPhone.ShowOtherApp) and follows
// the address in the Android stand-in's WebView, over the phone's HTTP (whose NORNEDEX_HOSTS leads hosts to stand-ins),
// without showing the page: a redirect to a web address is followed, and one to another scheme goes to the phone as the
// VIEW intent Android delivers, which brings back the app's activity whose intent filter takes it. The user closes the
// browser with StandInPhone.CloseOtherApp.
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Webkit;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            StandInDevice.Record("Browser.OpenAsync " + uri);
            StandInPhone.ShowOtherApp("browser");
            if (!HandOver(new Uri(uri)))
            {
                var page = new WebView(Application.Context);
                page.SetWebViewClient(new AppLinks());
                page.LoadUrl(uri);
            }

            return Task.CompletedTask;
        }

        public static Task OpenAsync(Uri uri)
        {
            return OpenAsync(uri?.AbsoluteUri);
        }

        /// <summary>
        /// An address that is not the web's goes to the phone as the VIEW intent Android delivers; gives whether it went.
        /// </summary>
        private static bool HandOver(Uri uri)
        {
            if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                return false;
            }

            Application.Context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.OriginalString)));
            return true;
        }

        private sealed class AppLinks : WebViewClient
        {
            public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
            {
                return HandOver(new Uri(request.Url.ToString()));
            }
        }
    }

    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            StandInDevice.Record("Launcher.OpenAsync " + uri?.AbsoluteUri);
            return Task.CompletedTask;
        }
    }
}
