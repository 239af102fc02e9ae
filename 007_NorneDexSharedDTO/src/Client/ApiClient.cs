/*
 * Wraps an HttpClient supplied by the caller and turns calls from the route objects into HTTP
 * requests under three path prefixes: api/, tables/ and push/. Each internal entry point checks
 * its arguments and picks a prefix helper. CreateRequestMessage then adds an escaped query string,
 * the body and any headers. SendAsync sends the request and turns a non-success status into an
 * ApiException through EnsureSuccessOrThrowApiException; the typed overloads then deserialize the
 * JSON reply with Newtonsoft.Json. Object bodies are first serialized to UTF-8 JSON by EncodeBody.
 * All route properties are built once in the constructor and each receives this instance, so they
 * share one HttpClient and its default headers.
 */
using Newtonsoft.Json;
using NorneDex.Shared.DTO.Apps;
using NorneDex.Shared.DTO.Brandings;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Client.AccessControl;
using NorneDex.Shared.DTO.Client.Apps;
using NorneDex.Shared.DTO.Client.Clients;
using NorneDex.Shared.DTO.Client.DynamicSheets;
using NorneDex.Shared.DTO.Client.Users;
using NorneDex.Shared.DTO.Client.Wizard;
using NorneDex.Shared.DTO.Users.TermsOfUse;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client
{
    /// <summary>
    /// API client.
    /// </summary>
    public sealed class ApiClient : IDisposable
    {
        /// <summary>
        /// Rows asked for per request by TableGetAllAsync through $top; a reply shorter than this
        /// ends the paging loop.
        /// </summary>
        private const int PageSize = 500;

        /// <summary>
        /// HTTP client for sending requests to the server.
        /// </summary>
        public HttpClient Client { get; }

        /// <summary>
        /// File operations.
        /// </summary>
        public TemporaryFileRoute TemporaryFiles { get; }

        /// <summary>
        /// Manage teams.
        /// </summary>
        public TeamsRoute Teams { get; }

        /// <summary>
        /// Manage invitations.
        /// </summary>
        public InvitationsRoute Invitations { get; }

        /// <summary>
        /// System resource operations.
        /// </summary>
        public ResourcesRoute Resources { get; }

        /// <summary>
        /// App management operations.
        /// </summary>
        public AppsRoute Apps { get; }

        /// <summary>
        /// App search operations
        /// </summary>
        public SearchRoute Search { get; }

        /// <summary>
        /// Calculation service.
        /// </summary>
        public CalculationServiceRoute CalculationService { get; }

        /// <summary>
        /// Client access operations.
        /// </summary>
        public UserRoute User { get; }

        /// <summary>
        /// Dynamic Sheets.
        /// </summary>
        public DynamicSheetsRoute DynamicSheets { get; }

        /// <summary>
        /// Installation operations.
        /// </summary>
        public InstallationsRoute Installations { get; }

        /// <summary>
        /// Notifications.
        /// </summary>
        public NotificationsRoute Notifications { get; }

        /// <summary>
        /// App generation wizard routes
        /// </summary>
        public AppGenerationRoute AppGeneration { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiClient"/> class.
        /// </summary>
        /// <param name="client">HTTP client for sending requests to the server.</param>
        public ApiClient(HttpClient client)
        {
            // Null is rejected before any route is built, because every route is handed this
            // instance and sends its requests through Client.
            Client = client ?? throw new ArgumentNullException(nameof(client));
            // Routes are created only after Client is set. All of them share the same HttpClient,
            // so a default header added later applies to each one.
            TemporaryFiles = new TemporaryFileRoute(this);
            Teams = new TeamsRoute(this);
            Invitations = new InvitationsRoute(this);
            Resources = new ResourcesRoute(this);
            Apps = new AppsRoute(this);
            Search = new SearchRoute(this);
            CalculationService = new CalculationServiceRoute(this);
            User = new UserRoute(this);
            DynamicSheets = new DynamicSheetsRoute(this);
            Installations = new InstallationsRoute(this);
            Notifications = new NotificationsRoute(this);
            AppGeneration = new AppGenerationRoute(this);
        }

        /// <summary>
        /// Release client resources,
        /// </summary>
        public void Dispose()
        {
            // This disposes the HttpClient that was passed to the constructor, so the ApiClient
            // owns it once constructed. A route that sends after this point sends through a
            // disposed client.
            Client.Dispose();
        }

        /// <summary>
        /// Adds an access token from Zumo for authentication.
        /// </summary>
        /// <param name="accessToken">The access token.</param>
        public void AddZumoAccessToken(string accessToken)
        {
            // The token goes into the client's default headers, so it is sent with every later
            // request from every route. A second call appends another value under the same header
            // name instead of replacing the first.
            Client.DefaultRequestHeaders.Add("X-ZUMO-AUTH", accessToken);
        }

        // ---- API METHODS ----

        internal Task InvokeAsync(string apiName, HttpMethod method, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            // The cast to HttpContent selects that overload directly, so EncodeBody is skipped and
            // the request carries no content.
            return this.InvokeAsync(apiName, method, body: (HttpContent)null, parameters, requestHeaders, cancellationToken);
        }

        internal Task InvokeAsync(string apiName, HttpMethod method, object body, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            // EncodeBody serializes the object to JSON. A null object stays null, and the request
            // is then sent without content.
            return this.InvokeAsync(apiName, method, this.EncodeBody(body), parameters, requestHeaders, cancellationToken);
        }

        internal Task InvokeAsync(string apiName, HttpMethod method, HttpContent body, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            // This check is needed here and not only in CreateRequestMessage.
            // CreateApiRequestMessage concatenates "api/" with apiName, which turns a null name
            // into the plain path api/ before the later check could see it.
            if(apiName == null)
            {
                throw new ArgumentNullException(nameof(apiName));
            }
            if(method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            HttpRequestMessage requestMessage = CreateApiRequestMessage(apiName, method, body, parameters, requestHeaders);

            // The reply body is never read here. Only the status is checked, and a failure status
            // throws ApiException.
            return this.SendAsync(requestMessage, cancellationToken);
        }

        internal Task<T> InvokeAsync<T>(string apiName, HttpMethod method, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            return this.InvokeAsync<T>(apiName, method, body: (HttpContent)null, parameters, requestHeaders, cancellationToken);
        }

        internal Task<T> InvokeAsync<T>(string apiName, HttpMethod method, object body, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            return this.InvokeAsync<T>(apiName, method, this.EncodeBody(body), parameters, requestHeaders, cancellationToken);
        }

        internal Task<T> InvokeAsync<T>(string apiName, HttpMethod method, HttpContent body, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            if(apiName == null)
            {
                throw new ArgumentNullException(nameof(apiName));
            }
            if(method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            HttpRequestMessage requestMessage = CreateApiRequestMessage(apiName, method, body, parameters, requestHeaders);

            // A status outside the success range throws before any parsing happens. Otherwise the
            // body is deserialized into T.
            return this.SendAsync<T>(requestMessage, cancellationToken);
        }

        internal Task<DownloadResult> DownloadAsync(string apiName, HttpMethod method, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            return this.DownloadAsync(apiName, method, body: (HttpContent)null, parameters, requestHeaders, cancellationToken);
        }

        internal Task<DownloadResult> DownloadAsync(string apiName, HttpMethod method, object body, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            return this.DownloadAsync(apiName, method, this.EncodeBody(body), parameters, requestHeaders, cancellationToken);
        }

        internal async Task<DownloadResult> DownloadAsync(string apiName, HttpMethod method, HttpContent body, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            if(apiName == null)
            {
                throw new ArgumentNullException(nameof(apiName));
            }
            if(method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            var requestMessage = CreateApiRequestMessage(apiName, method, body, parameters, requestHeaders);

            // The request is sent directly instead of through SendAsync, because the body must be
            // read as raw bytes rather than deserialized from JSON.
            var httpResponse = await this.Client.SendAsync(requestMessage, cancellationToken);
            httpResponse.EnsureSuccessOrThrowApiException();

            // Version is whatever GetETag reads from the response headers. Data holds the whole
            // response body, read into memory at once.
            string version = httpResponse.Headers.GetETag();
            byte[] data = await httpResponse.Content.ReadAsByteArrayAsync();

            return new DownloadResult(version, data);
        }


        // ---- TABLE OPERATIONS ----

        internal async Task<List<T>> TableGetAllAsync<T>(IDictionary<string, string> parameters = null, CancellationToken cancellationToken = default)
        {
            // An empty dictionary is created so that the paging keys below always have somewhere
            // to go.
            if(parameters == null)
            {
                parameters = new Dictionary<string, string>();
            }

            List<T> result = new List<T>();

            int pageIndex = 0;
            while(true)
            {
                // $top and $skip are overwritten on each pass. When the caller passes a
                // dictionary, these keys are written into it, so afterwards it holds the values
                // used for the last page.
                parameters["$top"] = PageSize.ToString();
                // Example: pageIndex 0, 1 and 2 give $skip 0, 500 and 1000.
                parameters["$skip"] = (pageIndex * PageSize).ToString();

                // The path is tables/ followed by typeof(T).Name, so for a type named X every page
                // is requested from tables/X.
                var requestMessage = CreateTableRequestMessage(typeof(T).Name, HttpMethod.Get, parameters: parameters);
                var page = await this.SendAsync<List<T>>(requestMessage, cancellationToken);

                result.AddRange(page);

                // A short page ends the loop. With 1,200 rows the pages hold 500, 500 and 200.
                // With exactly 1,000 rows a third request returns 0 rows, and that stops the loop.
                if(page.Count < PageSize)
                {
                    break;
                }

                pageIndex++;
            }

            return result;
        }

        internal Task<T> TableLookupAsync<T>(object id, IDictionary<string, string> parameters = null, CancellationToken cancellationToken = default)
        {
            if(id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // The id is placed into the path through string interpolation, so a type named X with
            // id 42 gives tables/X/42. Parameters, if any, become the query string.
            var requestMessage = CreateTableRequestMessage($"{typeof(T).Name}/{id}", HttpMethod.Get, parameters: parameters);
            return this.SendAsync<T>(requestMessage, cancellationToken);
        }

        /// <summary>
        /// Same as the lookup above, for parameters given as a new dictionary.
        /// </summary>
        internal Task<T> TableLookupAsync<T>(object id, Dictionary<string, string> parameters, CancellationToken cancellationToken = default)
        {
            // Without the cast, overload resolution would pick this same method again and the call
            // would recurse without end.
            return this.TableLookupAsync<T>(id, (IDictionary<string, string>)parameters, cancellationToken);
        }

        internal Task<T> TableInsertAsync<T>(T obj, Dictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null, CancellationToken cancellationToken = default)
        {
            if(obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            // The object is sent as the JSON body of a POST to tables/ plus the type name. The
            // reply is deserialized back into T.
            var requestMessage = CreateTableRequestMessage(typeof(T).Name, HttpMethod.Post, body: this.EncodeBody(obj), parameters: parameters, requestHeaders: requestHeaders);
            return this.SendAsync<T>(requestMessage, cancellationToken);
        }

        internal Task<T> TableUpdateAsync<T>(T obj, CancellationToken cancellationToken = default)
            where T : IEntityData
        {
            if(obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            // IEntityData supplies the Id for the path. The whole serialized object is sent as the
            // PATCH body, and the reply is deserialized into T.
            var requestMessage = CreateTableRequestMessage(typeof(T).Name + "/" + obj.Id, new HttpMethod("PATCH"), body: this.EncodeBody(obj));
            return this.SendAsync<T>(requestMessage, cancellationToken);
        }

        internal Task TableDeleteAsync<T>(T obj)
            where T : IEntityData
        {
            if(obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            // This request has no body and takes no cancellation token. Success is judged by the
            // status alone.
            var requestMessage = CreateTableRequestMessage(typeof(T).Name + "/" + obj.Id, HttpMethod.Delete);
            return this.SendAsync(requestMessage);
        }

        // ---- PUSH OPERATIONS ----
        internal Task InvokePushAsync(string apiName, HttpMethod method, object body = null, CancellationToken cancellationToken = default)
        {
            if(apiName == null)
            {
                throw new ArgumentNullException(nameof(apiName));
            }
            if(method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            // Push requests never take query parameters or extra headers. A null body is sent as a
            // request without content.
            HttpRequestMessage requestMessage = CreatePushRequestMessage(apiName, method, this.EncodeBody(body));
            return this.SendAsync(requestMessage, cancellationToken);
        }

        // ---- HELPER METHODS ----
        private async Task<T> SendAsync<T>(HttpRequestMessage requestMessage, CancellationToken cancellationToken = default)
        {
            var httpResponse = await this.Client.SendAsync(requestMessage, cancellationToken);
            httpResponse.EnsureSuccessOrThrowApiException();

            string jsonResponse = await httpResponse.Content.ReadAsStringAsync();
            // If the reply body is the JSON literal null, the result is default(T).
            return JsonConvert.DeserializeObject<T>(jsonResponse);
        }

        private async Task SendAsync(HttpRequestMessage requestMessage, CancellationToken cancellationToken = default)
        {
            var httpResponse = await this.Client.SendAsync(requestMessage, cancellationToken);
            httpResponse.EnsureSuccessOrThrowApiException();
        }

        /// <summary>
        /// All three prefix helpers produce a relative path, so the HttpClient needs a BaseAddress;
        /// without one, HttpClient throws when sending.
        /// </summary>
        private static HttpRequestMessage CreateApiRequestMessage(string apiName, HttpMethod method, HttpContent body = null, IDictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null)
        {
            return CreateRequestMessage("api/" + apiName, method, body, parameters, requestHeaders);
        }

        private static HttpRequestMessage CreateTableRequestMessage(string apiName, HttpMethod method, HttpContent body = null, IDictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null)
        {
            return CreateRequestMessage("tables/" + apiName, method, body, parameters, requestHeaders);
        }

        private static HttpRequestMessage CreatePushRequestMessage(string apiName, HttpMethod method, HttpContent body = null, IDictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null)
        {
            return CreateRequestMessage("push/" + apiName, method, body, parameters, requestHeaders);
        }

        private static HttpRequestMessage CreateRequestMessage(string apiName, HttpMethod method, HttpContent body = null, IDictionary<string, string> parameters = null, Dictionary<string, string> requestHeaders = null)
        {
            if(apiName == null)
            {
                throw new ArgumentNullException(nameof(apiName));
            }
            if(method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            // Keys and values are escaped separately, and the pairs follow the dictionary's
            // enumeration order. Example: a=1 and b="x y" become ?a=1&b=x%20y. A null value makes
            // Uri.EscapeDataString throw.
            if(parameters != null)
            {
                StringBuilder arguments = new StringBuilder();
                bool first = true;
                foreach(KeyValuePair<string, string> kv in parameters)
                {
                    arguments.Append(first ? "?" : "&");
                    arguments.AppendFormat("{0}={1}", Uri.EscapeDataString(kv.Key), Uri.EscapeDataString(kv.Value));
                    first = false;
                }

                apiName += arguments.ToString();
            }

            // The string constructor accepts a relative path, which the HttpClient resolves
            // against its BaseAddress when sending.
            var requestMessage = new HttpRequestMessage(method, apiName);
            if(body != null)
            {
                requestMessage.Content = body;
            }

            // These go into the request headers. A content header such as Content-Type placed here
            // makes Headers.Add throw, because such headers belong on the Content.
            if(requestHeaders != null)
            {
                foreach(KeyValuePair<string, string> kv in requestHeaders)
                {
                    requestMessage.Headers.Add(kv.Key, kv.Value);
                }
            }

            return requestMessage;
        }

        private HttpContent EncodeBody(object body)
        {
            if(body != null)
            {
                // The object is serialized with Newtonsoft defaults into a UTF-8 body with content
                // type application/json. A null object returns null, which callers treat as no
                // content.
                return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            return null;
        }
    }
}
