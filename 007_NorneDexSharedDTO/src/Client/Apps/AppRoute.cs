using NorneDex.Shared.DTO.Apps.Data;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NorneDex.Shared.DTO.Apps;
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    ///     Represents a client for the app API.
    /// </summary>
    public class AppRoute : AppRouteBase
    {
        /// <summary>
        /// Provides access to data routes
        /// </summary>
        public DataRoute Data { get; }

        /// <summary>
        ///     Provides access to calculations routes.
        /// </summary>
        public CalculationsRoute Calculations { get; }

        /// <summary>
        ///     Provides access to comment routes.
        /// </summary>
        public CommentsRoute Comments { get; }

        /// <summary>
        ///     Provides access to list routes.
        /// </summary>
        public ListsRoute Lists { get; }

        /// <summary>
        ///     Provides acccess to web hooks routes.
        /// </summary>
        public WebhooksRoute Webhooks { get; }

        /// <summary>
        ///     Provides access to terms of use routes.
        /// </summary>
        public AppTouRoute TermsOfUse { get; }

        /// <summary>
        /// Provides access to reviews routes.
        /// </summary>
        public ReviewsRoute Reviews { get; }

        /// <summary>
        ///     Creates a new <see cref="AppRoute" /> instance.
        /// </summary>
        /// <param name="client">The API client.</param>
        /// <param name="appId">The app identifier.</param>
        public AppRoute(ApiClient client, string appId) : base(client, appId)
        {
            // All sub-routes share this client and app id; they are built once, when the AppRoute
            // is created.
            Data = new DataRoute(Client, AppId);
            Calculations = new CalculationsRoute(Client, AppId);
            Comments = new CommentsRoute(Client, AppId);
            Lists = new ListsRoute(Client, AppId);
            Webhooks = new WebhooksRoute(Client, AppId);
            TermsOfUse = new AppTouRoute(Client, AppId);
            Reviews = new ReviewsRoute(Client, AppId);
        }

        /// <summary>
        ///     Gets the status of an app based on user's evaluation license
        /// </summary>
        /// <returns>status of the branding for the app</returns>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<AppEvaluationStatus?> GetEvaluationStatusAsync(bool isEmbedded = false)
        {
            // The parameter is added only when true; a false value sends no isEmbedded query at
            // all.
            var queryParameters = new Dictionary<string,string>();

            if (isEmbedded)
            {
                queryParameters["isEmbedded"] = "true";
            }

            // The dictionary is passed in the third position, which elsewhere holds the request
            // content, not a query argument.
            return Client.InvokeAsync<AppEvaluationStatus>
            (
                $"apps/{Uri.EscapeDataString(AppId)}/evaluationStatus",
                HttpMethod.Get,
                queryParameters
            );
        }

        /// <summary>
        ///     Gets the branding level of an app based on user's evaluation license
        /// </summary>
        /// <returns>Branding level for the app</returns>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        [Obsolete("Please use GetEvaluationStatusAsync() instead.")]
        public Task<Branding> GetBrandingLevelAsync()
        {
            // Kept for existing callers; the return type has no nullable marker, unlike the newer
            // method.
            return Client.InvokeAsync<Branding>
            (
                $"apps/{Uri.EscapeDataString(AppId)}/branding",
                HttpMethod.Get
            );
        }
    }
}
