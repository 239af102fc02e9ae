// Stands in for Xamarin.Android.Net.AndroidMessageHandler, Android's HTTP handler: here .NET's own
// handler does the requests, with the same redirect, proxy and credential settings.
using System.Net.Http;

namespace Xamarin.Android.Net
{
    public class AndroidMessageHandler : HttpClientHandler
    {
    }
}
