// Stands in for Xamarin.Essentials.Browser and Launcher on the stand-in Android phone: the device records and prints
// the address it was asked to open. The browser comes over the app (Android.App.StandInPhone.ShowOtherApp) and follows
// the address as a browser would, over the phone's HTTP (whose NORNEDEX_HOSTS leads hosts to stand-ins), without showing
// the page: a redirect to a web address is followed, and one to another scheme goes to the phone as the VIEW intent
// Android delivers, which brings back the app's activity whose intent filter takes it. The user closes the browser with
// StandInPhone.CloseOtherApp.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        private static readonly HttpClient Http = new HttpClient(new Xamarin.Android.Net.AndroidMessageHandler { AllowAutoRedirect = false });

        public static Task OpenAsync(string uri)
        {
            StandInDevice.Record("Browser.OpenAsync " + uri);
            StandInPhone.ShowOtherApp("browser");
            _ = FollowAsync(new Uri(uri));
            return Task.CompletedTask;
        }

        public static Task OpenAsync(Uri uri)
        {
            return OpenAsync(uri?.AbsoluteUri);
        }

        private static async Task FollowAsync(Uri uri)
        {
            try
            {
                while (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
                {
                    using var response = await Http.GetAsync(uri);
                    var location = response.Headers.Location;
                    if ((int)response.StatusCode / 100 != 3 || location == null)
                    {
                        Console.WriteLine("[browser] " + (int)response.StatusCode + " " + uri.AbsoluteUri);
                        return;
                    }

                    uri = location.IsAbsoluteUri ? location : new Uri(uri, location);
                }

                Application.Context.StartActivity(new Intent(Intent.ActionView, global::Android.Net.Uri.Parse(uri.OriginalString)));
            }
            catch (HttpRequestException ex)
            {
                Console.WriteLine("[browser] " + uri + ": " + ex.Message);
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
