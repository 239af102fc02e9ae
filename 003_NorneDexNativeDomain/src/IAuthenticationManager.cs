using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Authentication manager let's the user perform authentication
    /// </summary>
    public interface IAuthenticationManager
    {
        /// <summary>
        /// Gets the default callback uri used in authentication.
        /// </summary>
        Uri DefaultCallbackUri { get; }

        /// <summary>
        /// Gets the http URI for specified uri. This will replace nornedex://resource/foobar with http://api.domain.example/resource/foobar.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>The HTTP URI.</returns>
        Uri GetHttpUri(Uri uri);

        /// <summary>
        /// Resolves real http uri for specified uri.
        /// If uri already is http, it just returns it.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>The HTTP URI.</returns>
        Uri ResolveHttpUri(Uri uri);

        /// <summary>
        /// Checks whether specified uri matches default callback uri.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <param name="callbackUri">Callback uri</param>
        /// <returns><value>true</value> when matching; otherwise else</returns>
        bool MatchesCallbackUri(Uri uri, Uri callbackUri);

        /// <summary>
        /// Authenticates the specified request uri.
        /// </summary>
        /// <param name="requestUri">The request URI.</param>
        /// <param name="callbackUri">The callback URI.</param>
        /// <returns>The HTTP URI if it is successfully acquired; otherwise else.</returns>
        Task<Uri> AuthenticateAsync(Uri requestUri, Uri callbackUri);
    }
}
