using NorneDex.Shared.DTO.Miscellaneous;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.DynamicSheets
{
    /// <summary>
    ///     Represents a client for Dynamic Sheets API.
    /// </summary>
    public class DynamicSheetsRoute : Route
    {
        /// <summary>
        ///     Creates a new <see cref="DynamicSheetsRoute" /> instance.
        /// </summary>
        /// <param name="client">The API client.</param>
        public DynamicSheetsRoute(ApiClient client) : base(client)
        {
        }

        /// <summary>
        ///     Gets the connection information for an external database.
        /// </summary>
        /// <param name="dbToken">The external database token.</param>
        /// <returns>
        ///     Localized information about provided database connection
        /// </returns>
        /// <exception cref="ArgumentException">The dbToken is null.Empty or contains only whitespaces</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DynamicSheetConnection?> GetConnectionAsync(string dbToken)
        {
            // A blank token is rejected before any request is made, because it travels in the
            // X-ALTENOR-DS-AUTH header on every call.
            if (string.IsNullOrWhiteSpace(dbToken))
            {
                throw new ArgumentException(nameof(dbToken));
            }

            // The content argument is null, so the dictionary in the next position is passed as
            // headers, not as a body.
            return Client.InvokeAsync<DynamicSheetConnection>(
                "ds/connection",
                HttpMethod.Get,
                parameters: null,
                BuildHeaderWithDbToken(dbToken)
            );
        }

        /// <summary>
        ///     Gets the table list for provided database.
        /// </summary>
        /// <param name="dbToken">The external database token.</param>
        /// <returns>The list of table names.</returns>
        /// <exception cref="ArgumentException">The dbToken is null.Empty or contains only whitespaces</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DynamicSheetConnectionTables?> GetTableAsync(string dbToken)
        {
            if (string.IsNullOrWhiteSpace(dbToken))
            {
                throw new ArgumentException(nameof(dbToken));
            }

            return Client.InvokeAsync<DynamicSheetConnectionTables>(
                "ds/connection/tables",
                HttpMethod.Get,
                parameters: null,
                BuildHeaderWithDbToken(dbToken)
            );
        }

        /// <summary>
        ///     Gets the column list for provided database and provided table name.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="dbToken">The external database token.</param>
        /// <returns>The list of column names.</returns>
        /// <exception cref="ArgumentException">
        ///     The dbToken is null.Empty or contains only whitespaces
        ///     or
        ///     table is null
        /// </exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DynamicSheetConnectionTableColumns?> GetColumnsAsync(
            DynamicSheetAppProviderTable table,
            string dbToken
        )
        {
            if (string.IsNullOrWhiteSpace(dbToken))
            {
                throw new ArgumentException(nameof(dbToken));
            }

            if (table == null)
            {
                throw new ArgumentNullException(nameof(table));
            }

            // Only a null name is rejected; an empty name still produces a path with an empty
            // segment.
            if (table.Name == null)
            {
                throw new ArgumentException(nameof(table.Name));
            }

            // Unlike the other routes here, the table name is inserted without escaping, so
            // reserved characters in it change the request path.
            return Client.InvokeAsync<DynamicSheetConnectionTableColumns>(
                "ds/connection/tables/" + table.Name + "/columns",
                HttpMethod.Get,
                parameters: null,
                BuildHeaderWithDbToken(dbToken)
            );
        }

        /// <summary>
        ///     Downloads a Dynamic Spreadsheet result file.
        /// </summary>
        /// <param name="dynamicSheetDefinition">The Dynamic Sheet to preview</param>
        /// <param name="dbToken">The external database token.</param>
        /// <returns>The spreadsheet and associated metadata.</returns>
        /// <exception cref="ArgumentException">The dynamicSheet is null. | The  dbToken is null.Empty or only white spaces.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DownloadResult> PreviewAsync(
            DynamicSheetDefinition dynamicSheetDefinition,
            string dbToken
        )
        {
            if (dynamicSheetDefinition == null)
            {
                throw new ArgumentNullException(nameof(dynamicSheetDefinition));
            }

            if (string.IsNullOrWhiteSpace(dbToken))
            {
                throw new ArgumentException(nameof(dbToken));
            }

            // The definition is sent as the POST body and the token goes in a named header
            // argument.
            return Client.DownloadAsync(
                "ds/download",
                HttpMethod.Post,
                dynamicSheetDefinition,
                requestHeaders: BuildHeaderWithDbToken(dbToken)
            );
        }

        /// <summary>
        ///     Downloads a Dynamic Spreadsheet result file.
        /// </summary>
        /// <param name="appId">The Dynamic Sheet identifier.</param>
        /// <param name="accessToken">The user authentication token.</param>
        /// <returns>The spreadsheet and associated metadata.</returns>
        /// <exception cref="ArgumentNullException">The  appId is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DownloadResult> DownloadAsync(string appId, string accessToken)
        {
            return DownloadCoreAsync(appId, accessToken, HttpMethod.Get);
        }

        /// <summary>
        ///     Downloads a Dynamic Spreadsheet result file.
        /// </summary>
        /// <param name="appId">The Dynamic Sheet identifier.</param>
        /// <param name="accessToken">The user authentication token.</param>
        /// <returns>The spreadsheet and associated metadata.</returns>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DownloadResult> DownloadAsync(Guid appId, string accessToken)
        {
            // A Guid is turned into its default hyphenated text form.
            return DownloadCoreAsync(appId.ToString(), accessToken, HttpMethod.Get);
        }

        /// <summary>
        ///     Downloads a Dynamic Spreadsheet result file.
        /// </summary>
        /// <param name="query">Provide Dynamic sheet definition directly (only for edit download)</param>
        /// <param name="appId">The Dynamic Sheet identifier.</param>
        /// <param name="accessToken">The user authentication token.</param>
        /// <returns>The spreadsheet and associated metadata.</returns>
        /// <exception cref="ArgumentNullException">The  appId is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DownloadResult> DownloadAsync(DynamicSheetDefinition query, string appId, string accessToken)
        {
            // This is the only download that uses POST, because the definition travels as the body
            // and the app id is passed separately as appId.
            return DownloadCoreAsync(query, appId, accessToken, HttpMethod.Post);
        }

        /// <summary>
        ///     Gets the version of spreadsheet result file.
        /// </summary>
        /// <param name="appId">The Dynamic Sheet identifier.</param>
        /// <param name="accessToken">The user authentication token.</param>
        /// <returns>The spreadsheet and associated metadata.</returns>
        /// <exception cref="ArgumentNullException">The  appId is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<DownloadResult> DownloadVersionAsync(string appId, string accessToken)
        {
            // HEAD returns only the response metadata, which makes it a cheap way to check the
            // version without downloading the file.
            return DownloadCoreAsync(appId, accessToken, HttpMethod.Head);
        }

        /// <summary>
        /// GET or HEAD download keyed by queryId. The auth header is left out entirely when no
        /// access token is given.
        /// </summary>
        private Task<DownloadResult> DownloadCoreAsync(string appId, string accessToken, HttpMethod method)
        {
            if (appId == null)
            {
                throw new ArgumentNullException(nameof(appId));
            }

            // A null method can only come from inside this class; each public caller passes a
            // fixed method.
            if (method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            // An empty header dictionary means an anonymous request. It stays non-null so it can
            // always be passed to the client.
            var header = new Dictionary<string, string>();

            if (accessToken != null)
            {
                header["X-ALTENOR-DS-AUTH"] = accessToken;
            }

            return Client.DownloadAsync(
                "ds/download",
                method,
                new Dictionary<string, string>()
                {
                    ["queryId"]=appId
                }, header);
        }

        /// <summary>
        /// POST variant; the parameter key is "appId" here, not the "queryId" used by the other
        /// overload.
        /// </summary>
        private Task<DownloadResult> DownloadCoreAsync(DynamicSheetDefinition query, string appId,
            string accessToken, HttpMethod method)
        {
            if (appId == null)
            {
                throw new ArgumentNullException(nameof(appId));
            }

            if (method == null)
            {
                throw new ArgumentNullException(nameof(method));
            }

            var header = new Dictionary<string, string>();

            if (accessToken != null)
            {
                header["X-ALTENOR-DS-AUTH"] = accessToken;
            }

            return Client.DownloadAsync(
                "ds/download",
                method,
                query,
                new Dictionary<string, string>()
                {
                    ["appId"] = appId
                },
                header);
        }

        /// <summary>
        /// Every connection call sends the database token in the same X-ALTENOR-DS-AUTH header that the
        /// downloads use for access tokens.
        /// </summary>
        private static Dictionary<string, string> BuildHeaderWithDbToken(string dbToken)
        {
            return new Dictionary<string, string>()
            {
                ["X-ALTENOR-DS-AUTH"]=dbToken
            };
        }
    }
}
