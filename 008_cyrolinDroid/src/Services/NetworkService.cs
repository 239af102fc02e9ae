/*
 * Creates native Android HTTP handlers for the shared code, each with the requested redirect
 * behaviour and any managed proxy applied.
 */
using System.Net;
using System.Net.Http;
using Xamarin.Android.Net;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class NetworkService : NetworkServiceBase
    {
        private AndroidMessageHandler CreateNativeHandler(bool allowAutoRedirect)
        {
            var handler = new AndroidMessageHandler
            {
                AllowAutoRedirect = allowAutoRedirect
            };
            // GetManagedProxy comes from the base class; when it returns null, the handler keeps
            // its default proxy setting.
            var managedProxy = GetManagedProxy();
            if (managedProxy != null)
                handler.Proxy = managedProxy;
            return handler;
        }

        public override HttpMessageHandler CreateMessageHandler(bool allowAutoRedirect = true)
        {
            var handler = CreateNativeHandler(allowAutoRedirect);
            return handler;
        }

        public override HttpMessageHandler CreateMessageHandler(string username, string password, bool allowAutoRedirect = true)
        {
            var handler = CreateNativeHandler(allowAutoRedirect);
            // Credentials are set on this handler alone, so handlers from the other overload send
            // none.
            handler.Credentials = new NetworkCredential(username, password);
            return handler;
        }
    }
}
