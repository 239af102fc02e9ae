// Stands in for Mono.Android's Android.Webkit: a WebView that loads an address over the phone's HTTP (and its host
// mapping, NORNEDEX_HOSTS) and follows its redirects as a browser would, asking its WebViewClient before each new
// address; it runs no script and shows nothing, and prints the page it ends on.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        /// <summary>
        /// Asked before the view goes to a new address; true keeps it from going there.
        /// </summary>
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return false;
        }
    }

    public sealed class WebSettings : Java.Lang.Object
    {
        internal WebSettings()
        {
        }

        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : View
    {
        private static readonly HttpClient Http = new HttpClient(new Xamarin.Android.Net.AndroidMessageHandler { AllowAutoRedirect = false });
        private WebViewClient _client;

        public WebView(Context context)
            : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public void SetWebViewClient(WebViewClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Loads the address; a redirect to another address asks the client first, and an address that is not the
        /// web's can't be loaded.
        /// </summary>
        public void LoadUrl(string url)
        {
            _ = FollowAsync(new System.Uri(url));
        }

        private async Task FollowAsync(System.Uri uri)
        {
            try
            {
                while (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps)
                {
                    using var response = await Http.GetAsync(uri);
                    var location = response.Headers.Location;
                    if ((int)response.StatusCode / 100 != 3 || location == null)
                    {
                        Console.WriteLine("[webview] " + (int)response.StatusCode + " " + uri.AbsoluteUri);
                        return;
                    }

                    uri = location.IsAbsoluteUri ? location : new System.Uri(uri, location);
                    if (_client != null && _client.ShouldOverrideUrlLoading(this, new WebResourceRequest(Android.Net.Uri.Parse(uri.OriginalString))))
                    {
                        return;
                    }
                }

                Console.WriteLine("[webview] can't load " + uri.OriginalString);
            }
            catch (HttpRequestException ex)
            {
                Console.WriteLine("[webview] " + uri + ": " + ex.Message);
            }
        }

        private sealed class WebResourceRequest : Java.Lang.Object, IWebResourceRequest
        {
            public WebResourceRequest(Android.Net.Uri url)
            {
                Url = url;
            }

            public Android.Net.Uri Url { get; }
        }
    }
}
