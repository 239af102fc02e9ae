using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Runs a browser sign-in and gives the address the browser was sent back to. The app's callbacks use its own scheme; where a service takes only web addresses, the callback is written as an https address and read back.
    /// </summary>
    public abstract class AuthenticationManagerBase : IAuthenticationManager
    {
        private const string HttpCallbackHost = "callback.nornedex.net";

        public Uri DefaultCallbackUri { get; } = new Uri("nornedex://callback");

        /// <summary>
        /// The web form of an address of the app's scheme, e.g. nornedex://callback to https://callback.nornedex.net/callback.
        /// </summary>
        public Uri GetHttpUri(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp
                ? uri
                : new UriBuilder(Uri.UriSchemeHttps, HttpCallbackHost) { Path = uri.Host + uri.AbsolutePath, Query = uri.Query.TrimStart('?') }.Uri;
        }

        /// <summary>
        /// The address of the app's scheme that a web form made by <see cref="GetHttpUri"/> stands for.
        /// </summary>
        public Uri ResolveHttpUri(Uri uri)
        {
            if (uri.Host != HttpCallbackHost)
            {
                return uri;
            }

            var path = uri.AbsolutePath.TrimStart('/');
            var slash = path.IndexOf('/');
            var host = slash < 0 ? path : path.Substring(0, slash);
            var rest = slash < 0 ? string.Empty : path.Substring(slash);
            return new Uri($"{DefaultCallbackUri.Scheme}://{host}{rest}{uri.Query}");
        }

        /// <summary>
        /// Whether an address is the callback, whichever form it comes in; the query does not count.
        /// </summary>
        public bool MatchesCallbackUri(Uri uri, Uri callbackUri)
        {
            var left = ResolveHttpUri(uri);
            var right = ResolveHttpUri(callbackUri);
            return string.Equals(left.GetLeftPart(UriPartial.Path), right.GetLeftPart(UriPartial.Path), StringComparison.OrdinalIgnoreCase);
        }

        public Task<Uri> AuthenticateAsync(Uri requestUri, Uri callbackUri)
        {
            if (requestUri == null)
            {
                throw new ArgumentNullException(nameof(requestUri));
            }

            if (callbackUri == null)
            {
                throw new ArgumentNullException(nameof(callbackUri));
            }

            return AuthenticateOverrideAsync(requestUri, callbackUri);
        }

        /// <summary>
        /// Opens the sign-in page and completes with the address the browser was sent back to.
        /// </summary>
        protected abstract Task<Uri> AuthenticateOverrideAsync(Uri requestUri, Uri callbackUri);
    }
}
