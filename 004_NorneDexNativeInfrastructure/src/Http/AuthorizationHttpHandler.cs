using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <Summary>
    /// Class AuthorizationHttpHandler.
    /// Implements the <see cref="System.Net.Http.DelegatingHandler" />
    /// </Summary>
    /// <seealso cref="System.Net.Http.DelegatingHandler" />
    internal class AuthorizationHttpHandler : DelegatingHandler
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationHttpHandler" /> class.
        /// </summary>
        /// <param name="innerHandler">The inner handler which is responsible for processing the HTTP
        /// response messages.</param>
        public AuthorizationHttpHandler(HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
        }

        /// <summary>
        /// Sends the asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Swallow Close System.IO.Stream
            HttpRequestMessage originalRequest = request;
            // Holds the body once so every pass of the retry loop can resend it; stays null for
            // requests without content.
            Stream originalRequestContent = null;

            if (request.Content != null)
            {
                originalRequestContent = await request.Content.ReadAsStreamAsync().ConfigureAwait(false);
                // Wrapping stops the StreamContent built for each clone from disposing the shared
                // body stream, which a later retry still has to read.
                originalRequestContent = new NoDisposeStream(originalRequestContent);
            }

            // Read once per call; the loop clears it after the first Bearer challenge so a forced
            // refresh happens at most once.
            bool alwaysRefreshToken = ServiceLocatorCore.SettingsService.AlwaysRefreshToken;
            bool tokenRefreshed = false;

            while (true)
            {
                // Reset stream to its initial position.
                if (originalRequestContent != null && originalRequestContent.CanSeek)
                {
                    // A retry has to resend the whole body. A stream that cannot seek is resent
                    // from wherever the previous send left it.
                    originalRequestContent.Seek(0, SeekOrigin.Begin);
                }

                // A sent HttpRequestMessage cannot be sent again, so each pass builds a fresh copy
                // from the untouched original.
                request = CloneRequest(originalRequest, originalRequestContent);

                // With no current account the request goes out without any credential header.
                var account = await ServiceLocatorCore.AccountService.GetCurrentAccountAsync();
                if (account != null)
                {
                    var token = account.GetAccessToken();
                    if (alwaysRefreshToken)
                    {
                        // Sends a token the server will reject, so the 401 path below runs a
                        // refresh before the real request.
                        token = "foo";
                    }

                    // Bearer accounts use the standard Authorization header; any other account
                    // sends the token in X-ZUMO-AUTH instead.
                    if (account.UsesBearerToken())
                    {
                        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
                    }
                    else
                    {
                        request.Headers.Add("X-ZUMO-AUTH", token);
                    }
                }

                // Send original request to next DelegatingHandler or InnerHandler
                var response = await base.SendAsync(request, cancellationToken);

                // Only a 401 that challenges with the Bearer scheme triggers a refresh; any other
                // 401 goes straight back to the caller.
                if (response.StatusCode == HttpStatusCode.Unauthorized && response.IsAuthenticationChallenge("Bearer"))
                {
                    alwaysRefreshToken = false;
                    // Retries only when the refresh succeeds. A token is refreshed at most once per
                    // call; if the refreshed token is rejected again, the 401 goes back to the caller.
                    if (!tokenRefreshed && await ServiceLocatorCore.ProfileManager.RefreshTokenAsync())
                    {
                        tokenRefreshed = true;
                        continue;
                    }
                }

                return response;
            }
        }

        /// <summary>
        /// Clones the specified request request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="contentStream">The content stream.</param>
        private HttpRequestMessage CloneRequest(HttpRequestMessage request, Stream contentStream)
        {
            // HttpRequestMessage is not mutable, so create a new instance that is a clone of the original request.
            var result = new HttpRequestMessage(request.Method, request.RequestUri);

            if (request.Content != null)
            {
                // Every clone shares the same wrapped stream, so the body must be rewound before
                // each clone is sent.
                result.Content = new StreamContent(contentStream);
                // copy other content headers for correct json parsing
                foreach (var header in request.Content.Headers)
                {
                    // Without validation, so headers that passed on the original are copied as
                    // they are, Content-Type included.
                    result.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            foreach (var header in request.Headers)
            {
                // Also copies any credential header already on the original, so a retry may carry
                // the old token next to the new one.
                result.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }

            return result;
        }
    }
}
