/*
 * Turns a string into a web view source. Any parse failure is logged to telemetry and falls back
 * to a blank page, so the view always receives a usable source.
 */
using NorneDex.Native.Domain.Telemetry;
using System;
using Xamarin.Forms;
using NorneDex.Native.Domain;

namespace cyrolin.Core.Helpers
{
    public static class WebViewSourceHelper
    {
        public static WebViewSource GetSource(string uriString)
        {
            // InvalidUriException may be thrown for URIs with invalid protocols, e.g. dalvovio://
            // see https://xamarinhq.atlassian.net/browse/FOR-8123
            try
            {
                // The Uri converts implicitly to a WebViewSource.
                return new UriBuilder(uriString).Uri;
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                return new Uri("about:blank");
            }
        }
    }
}
