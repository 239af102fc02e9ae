// Stands in for Xamarin.Android.Net.AndroidMessageHandler, Android's HTTP handler: here .NET's own
// handler does the requests, with the same redirect, proxy and credential settings. The environment
// variable NORNEDEX_HOSTS maps hosts to another address, as a phone's name lookup would lead them there:
// entries separated by spaces, each "host,host...=address" (e.g.
// "accounts.google.com,graph.microsoft.com=http://127.0.0.1:5000"). A request to a mapped host goes to the
// address's scheme, host and port with its own path and query.
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Android.Net
{
    public class AndroidMessageHandler : HttpClientHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var address = (Environment.GetEnvironmentVariable("NORNEDEX_HOSTS") ?? "")
                .Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .Select(entry => entry.Split('=', 2))
                .Where(entry => entry.Length == 2 && entry[0].Split(',').Contains(request.RequestUri.Host, StringComparer.OrdinalIgnoreCase))
                .Select(entry => new Uri(entry[1]))
                .FirstOrDefault();
            if (address != null)
            {
                request.RequestUri = new UriBuilder(request.RequestUri) { Scheme = address.Scheme, Host = address.Host, Port = address.Port }.Uri;
            }

            return base.SendAsync(request, cancellationToken);
        }
    }
}
