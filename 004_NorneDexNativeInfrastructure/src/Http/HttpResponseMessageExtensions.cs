using System;
using System.Linq;
using System.Net.Http;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Class HttpResponseMessageExtensions.
    /// </summary>
    public static class HttpResponseMessageExtensions
    {
        /// <summary>
        /// Defines the <paramref name="response" /> is authentication challenge.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <param name="scheme">The scheme.</param>
        /// <returns><c>true</c> if [is authentication challenge] [the specified response];
        /// otherwise, <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException">response</exception>
        /// <exception cref="System.ArgumentNullException">response</exception>
        /// <exception cref="System.ArgumentNullException">scheme</exception>
        public static bool IsAuthenticationChallenge(this HttpResponseMessage response, string scheme)
        {
            if (response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            if (scheme == null)
            {
                throw new ArgumentNullException(nameof(scheme));
            }

            // Matches the scheme case-sensitively. Returns false when the response has no
            // WWW-Authenticate header.
            return response.Headers?.WwwAuthenticate?.Any(item => item.Scheme == scheme) ?? false;
        }
    }
}
