using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Runs a browser sign-in and gives the address the browser was sent back to. The app's callbacks use its own scheme; where a service takes only web addresses, the callback is written on the API's own domain.
    /// </summary>
    public abstract class AuthenticationManagerBase : IAuthenticationManager
    {
        public Uri DefaultCallbackUri { get; } = new Uri("nornedex://callback");

        /// <summary>
        /// The address on the API's domain (from the endpoint settings) that stands for an address of the app's scheme, e.g. nornedex://resource/foobar to https://api.domain.example/resource/foobar.
        /// </summary>
        public Uri GetHttpUri(Uri uri)
        {
            var api = ServiceLocatorCore.ApiUriFactory.Create().Current;
            return new UriBuilder(api.Scheme, api.Host, api.Port, uri.Host + uri.AbsolutePath.TrimEnd('/'), uri.Query + uri.Fragment).Uri;
        }

        /// <summary>
        /// The http address an address stands for: itself if it is one, else its form on the API's domain.
        /// </summary>
        public Uri ResolveHttpUri(Uri uri)
        {
            return uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp ? uri : GetHttpUri(uri);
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
