/*
 * Sends a list-row edit to the API. ExecuteAsync first checks its arguments and opens an API
 * client. It then builds request headers for the spreadsheet source and passes the app's lists
 * route, the list id, the request and the headers to the subclass's ExecuteInternalAsync. The
 * headers carry a third-party token only when the spreadsheet URL resolves to an OAuth data
 * provider and the profile holds a token for it. The client is disposed once the subclass call
 * completes, so subclasses must finish all work on the route before their task ends.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Domain.Http;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Client.Apps;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.List
{
    public abstract class ListRowEditApiCommand<T>
    {
        private readonly IApiClientFactory _apiClientFactory;
        private readonly IDataProviderFactory _dataProviderFactory;
        private readonly IProfileManager _profileManager;

        protected ListRowEditApiCommand(IApiClientFactory apiClientFactory, IDataProviderFactory dataProviderFactory, IProfileManager profileManager)
        {
            _apiClientFactory = apiClientFactory ?? throw new ArgumentNullException(nameof(apiClientFactory));
            _dataProviderFactory = dataProviderFactory ?? throw new ArgumentNullException(nameof(dataProviderFactory));
            _profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
        }

        /// <summary>
        /// Implemented by subclasses to make the actual call. The headers dictionary is never null
        /// but may be empty.
        /// </summary>
        protected abstract Task ExecuteInternalAsync(ListsRoute listsRoute, string listId, T request, Dictionary<string, string> headers);

        public async Task ExecuteAsync(string appId, string listId, T request, string spreadsheetUrl)
        {
            if (appId == null)
                throw new ArgumentNullException(nameof(appId));
            if (listId == null)
                throw new ArgumentNullException(nameof(listId));
            if (request == null)
                throw new ArgumentNullException(nameof(request));
            if (spreadsheetUrl == null)
                throw new ArgumentNullException(nameof(spreadsheetUrl));

            // A new client is created for every execution and disposed after ExecuteInternalAsync
            // is awaited, so the route passed on must not be used afterwards.
            using (var client = _apiClientFactory.Create())
            {
                // Headers are built before the subclass runs, so a token lookup or refresh that
                // fails stops the edit before any request is made.
                var headers = await CreateRequestHeadersAsync(spreadsheetUrl);
                await ExecuteInternalAsync(client.Apps[appId.ToString()].Lists, listId, request, headers);
            }
        }

        /// <summary>
        /// The header set is empty unless the provider for this URL supports OAuth and the profile
        /// has a stored token id for it.
        /// </summary>
        private async Task<Dictionary<string, string>> CreateRequestHeadersAsync(string spreadsheetUrl)
        {
            if (spreadsheetUrl == null)
                throw new ArgumentNullException(nameof(spreadsheetUrl));

            var requestHeaders = new Dictionary<string, string>();
            // The provider is chosen from the spreadsheet URL, and that choice decides whether any
            // token is sent.
            var dataProvider = _dataProviderFactory.GetDataProvider(spreadsheetUrl);

            // Send third party token if required
            if (dataProvider is IOAuthDataProvider tokenDataProvider)
            {
                // Get first auth token in OAuth provider scopes
                var authTokenId = await _profileManager.GetAuthTokenAsync(tokenDataProvider.GetTokenId(null));

                // Include auth token data in request
                if (authTokenId != null)
                {
                    // Get authorization token for the resource
                    var authToken = await tokenDataProvider.GetAccessTokenAsync(authTokenId);

                    // Serialize token keyed by data provider key
                    var token = new Dictionary<string, string>
                    {
                        [_dataProviderFactory.GetDataProviderKey(tokenDataProvider)] = authToken
                    };

                    // Set JSON header
                    var tokenHeaderName = "x-altenor-thirdpartytoken";
                    // The header value is a compact one-entry JSON object mapping the provider key
                    // to the access token; for a provider key "k" and token "t" it is {"k":"t"}.
                    requestHeaders[tokenHeaderName] = JToken.FromObject(token).ToString(Formatting.None);
                }
            }
            // Returned empty when the provider is not an OAuth provider or when the profile
            // returns no token id.
            return requestHeaders;
        }
    }
}
