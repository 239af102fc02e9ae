/*
 * Delegating HTTP handler that replaces the Accept-Language header on every outgoing request with
 * two configured language tags. It then forwards the request to the inner handler.
 */
namespace NorneDex.Native.Infrastructure.Http
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    internal class AcceptLanguageHttpHandler : DelegatingHandler
    {
        public string AcceptUILanguage { get; }

        public string AcceptLanguage { get; }

        /// <summary>
        /// Both tags are required. A null tag throws ArgumentNullException here, so SendAsync never
        /// builds a header value from null.
        /// </summary>
        public AcceptLanguageHttpHandler(string acceptUILanguage, string acceptLanguage, HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            AcceptUILanguage = acceptUILanguage ?? throw new ArgumentNullException(nameof(acceptUILanguage));
            AcceptLanguage = acceptLanguage ?? throw new ArgumentNullException(nameof(acceptLanguage));
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Clearing first drops any languages the caller set. The header then holds exactly the
            // UI language followed by the content language, both without a quality weight.
            request.Headers.AcceptLanguage.Clear();
            request.Headers.AcceptLanguage.Add(new StringWithQualityHeaderValue(AcceptUILanguage));
            request.Headers.AcceptLanguage.Add(new StringWithQualityHeaderValue(AcceptLanguage));

            return base.SendAsync(request, cancellationToken);
        }
    }
}
