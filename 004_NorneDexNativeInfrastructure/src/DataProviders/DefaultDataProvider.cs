/*
 * Fetches files for addresses that have no registered prefix. A relative address is read from the
 * app's resource files. An absolute address is fetched over HTTP, after Dropbox share links are
 * rewritten into direct downloads. A 401 carrying an NTLM challenge goes through
 * HandleNTLMChallengeAsync, which retries with stored or prompted credentials. The result pairs
 * the response ETag with the body bytes.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Native.Infrastructure.Http;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    internal class DefaultDataProvider : DataProvider
    {
        private readonly NTLMCredentialsProvider _ntlmProvider = new NTLMCredentialsProvider();
        /// <summary>
        /// Pattern and replacement pairs that MatchUrl tries in order; the first pattern that
        /// matches wins.
        /// </summary>
        private readonly Tuple<string, string>[] _regex = new[]
        {
            new Tuple<string,string>(@"^(https?://(www.)?dropbox.com/s/[^\?]*).*", "$1?dl=1")
        };

        public override string Name => "NorneDex";

        public override async Task<DownloadResult> DownloadFileAsync(string appId, string fileId, bool includeData, bool nonInteractive = false)
        {
            ServiceLocatorCore.TelemetryService.TrackEvent(new DefaultDataProviderDownloadStarted(appId));

            var fileUri = new Uri(fileId, UriKind.RelativeOrAbsolute);
            // Relative addresses get no ETag, and get no data unless includeData is set.
            if (!fileUri.IsAbsoluteUri)
            {
                var data = includeData ? await ServiceLocatorCore.ResourceFilesService.GetFileAsync(appId, fileId) : null;
                return new DownloadResult(null, data);
            }

            // Telemetry fires only for share links that do not already carry dl=1.
            if (MatchUrl(fileId) != null && !fileId.Contains("dl=1"))
            {
                ServiceLocatorCore.TelemetryService.TrackEvent(new DefaultDataProviderMatchUrl(appId));
            }
            fileId = MatchUrl(fileId) ?? fileId;

            var uri = new Uri(fileId);
            // HEAD serves version-only requests: the ETag comes from the headers, and the body
            // read below is normally empty.
            var method = includeData ? HttpMethod.Get : HttpMethod.Head;
            using (var client = new HttpClient(CreateAuthenticatedMessageHandler(uri, ServiceLocatorCore.NetworkService.CreateMessageHandler(true))))
            using (var request = CreateHttpRequestMessage(method, uri))
            using (var response = await client.SendAsync(request))
            {
                var result = await HandleNTLMChallengeAsync(response, method, uri, nonInteractive);
                // A response still at 401 after the NTLM loop gives up makes this throw.
                result.EnsureSuccessStatusCode();
                var etag = result.Headers.GetETag();
                var data = await result.Content.ReadAsByteArrayAsync();
                return new DownloadResult(etag, data);
            }
        }

        string MatchUrl(string url)
        {
            foreach (var item in _regex)
            {
                if (Regex.IsMatch(url, item.Item1))
                {
                    return Regex.Replace(url, item.Item1, item.Item2);
                }
            }
            return null;
        }

        bool IsTrustedUrl(Uri uri)
        {
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            if (uri.Scheme != "https") return false;
            // The leading dot means only subdomains match; the bare "nornedex.net" host does not.
            if (uri.Host.EndsWith(".nornedex.net")) return true;
            if (uri.Host == ServiceLocatorCore.ApiUriFactory.Create().Current.Host) return true;
            return false;
        }

        async Task<HttpResponseMessage> HandleNTLMChallengeAsync(HttpResponseMessage result, HttpMethod method, Uri uri, bool nonInteractive)
        {
            if (result is null) throw new ArgumentNullException(nameof(result));
            if (method is null) throw new ArgumentNullException(nameof(method));
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            var lastReponse = result;
            // Each pass retries with one set of credentials. The loop stops when no credentials
            // are available, when a retry gets past 401, or when the server stops sending an NTLM
            // challenge.
            while (lastReponse.StatusCode == HttpStatusCode.Unauthorized && _ntlmProvider.IsNTLMAuthenticationChallenge(lastReponse))
            {
                var credentials = await _ntlmProvider.GetNTLMCredentials(uri, nonInteractive);
                // Null means nothing was stored and nothing was entered, so the last 401 response
                // is returned as is.
                if (credentials == null)
                    break;
                using (var ntlmClient = new HttpClient(CreateAuthenticatedMessageHandler(uri, ServiceLocatorCore.NetworkService.CreateMessageHandler(credentials.Username, credentials.Password, true))))
                {
                    var request = CreateHttpRequestMessage(method, uri);
                    try
                    {
                        var cts = new System.Threading.CancellationTokenSource();
                        var sendtask = ntlmClient.SendAsync(request, cts.Token);
                        // On the 30-second timeout the send is cancelled and lastReponse keeps the
                        // earlier 401, so the credentials are cleared below as if they had been
                        // rejected. Errors during the send are tracked and end the same way.
                        if (await Task.WhenAny(sendtask, Task.Delay(TimeSpan.FromSeconds(30))) == sendtask)
                        {
                            lastReponse = sendtask.Result;
                        }
                        else
                        {
                            cts.Cancel();
                        }
                    }
                    catch (Exception ex)
                    {
                        ServiceLocatorCore.TelemetryService.TrackError(ex);
                    }
                }

                // Any status other than 401, even another failure code, counts as acceptance and
                // stores the credentials for the host.
                if (lastReponse.StatusCode != HttpStatusCode.Unauthorized)
                {
                    await _ntlmProvider.SaveNTLMCredentials(uri, credentials);
                    return lastReponse;
                }
                else
                {
                    // After clearing, the next pass prompts again. In non-interactive mode it gets
                    // null instead and the loop ends.
                    await _ntlmProvider.ClearCredentials(uri);
                }
            }

            return lastReponse;
        }

        private HttpMessageHandler CreateAuthenticatedMessageHandler(Uri uri, HttpMessageHandler innerHandler)
        {
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            if (innerHandler is null) throw new ArgumentNullException(nameof(innerHandler));
            // Only hosts that IsTrustedUrl accepts get these handlers. The last wrap,
            // AuthorizationHttpHandler, is outermost and so sees each request first.
            if (IsTrustedUrl(uri))
            {
                innerHandler = new AcceptLanguageHttpHandler(System.Globalization.CultureInfo.CurrentUICulture.Name, System.Globalization.CultureInfo.CurrentCulture.Name, innerHandler);
                innerHandler = new UserAgentHttpHandler(innerHandler);
                innerHandler = new AuthorizationHttpHandler(innerHandler);
            }

            return innerHandler;
        }

        private HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, Uri uri)
        {
            if (method is null) throw new ArgumentNullException(nameof(method));
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            var request = new HttpRequestMessage(method, uri);
            // Every request, NTLM retries included, carries a Mozilla/5.0 product in its
            // User-Agent header.
            request.Headers.UserAgent.Add(new ProductInfoHeaderValue("Mozilla", "5.0"));
            return request;
        }
    }
}
