/*
 * Starts an OAuth sign-in and returns a task that completes with the callback URI once another
 * component sets its result. For the two listed callback schemes, the request opens in the system
 * browser and the shared deep-link manager holds the completion source. Any other scheme is handed
 * to a dedicated activity through its static fields.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class AuthenticationManager : AuthenticationManagerBase
    {
        protected override Task<Uri> AuthenticateOverrideAsync(Uri requestUri, Uri callbackUri)
        {
            var tcs = new TaskCompletionSource<Uri>();
            if (callbackUri.Scheme == "nornedex" || callbackUri.Scheme == "com.googleusercontent.apps.your-google-client-id")
            {
                ServiceLocatorCore.DeepLinkManager.OAuthTcs = tcs;
                Xamarin.Essentials.Browser.OpenAsync(requestUri.AbsoluteUri);
            }
            else
            {
                Activities.AuthenticationActivity.RequestUri = requestUri;
                Activities.AuthenticationActivity.CallbackUri = callbackUri;
                Activities.AuthenticationActivity.Tcs = tcs;
                var authIntent = new Android.Content.Intent(MainActivity.Instance, typeof(Activities.AuthenticationActivity));
                MainActivity.Instance.StartActivity(authIntent);
            }
            return tcs.Task;
        }
    }
}
