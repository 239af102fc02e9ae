// Stands in for Xamarin.Essentials.Browser and Launcher: the stand-in device records and prints
// the address it was asked to open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            StandInDevice.Record("Browser.OpenAsync " + uri);
            return Task.CompletedTask;
        }

        public static Task OpenAsync(Uri uri)
        {
            return OpenAsync(uri?.AbsoluteUri);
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
