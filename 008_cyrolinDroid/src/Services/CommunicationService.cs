/*
 * Opens the phone dialer with the number already filled in; the user still has to place the call.
 */
using System;
using Android.Content;
using Android.Net;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class CommunicationService : CommunicationServiceBase
    {
        public override void Call(string number, string displayName)
        {
            // Escaping turns characters such as "+" into "%2B" so the tel: URI parses intact.
            var url = "tel:" + System.Uri.EscapeDataString(number);
            var intent = new Intent(Intent.ActionDial, Android.Net.Uri.Parse(url));
            MainActivity.Instance.StartActivity(intent);
        }
    }
}
