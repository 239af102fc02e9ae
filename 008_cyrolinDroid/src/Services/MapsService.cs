/*
 * Opens an address as a search query in a single maps app.
 */
using System;
using Android.Content;
using Android.Net;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class MapsService : MapsServiceBase
    {
        public override void OpenAddress(string address)
        {
            // With geo:0,0, the escaped q parameter drives the search; for example, spaces in the
            // address become "%20".
            var url = "geo:0,0?q=" + System.Uri.EscapeDataString(address);
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            // Restricting the intent to one package skips the app picker.
            intent.SetPackage("com.google.android.apps.maps");
            MainActivity.Instance.StartActivity(intent);
        }
    }
}
