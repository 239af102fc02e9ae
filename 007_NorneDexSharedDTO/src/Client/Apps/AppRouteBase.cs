using System;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    ///     Represents a base class for app-directed client API classes.
    /// </summary>
    public abstract class AppRouteBase : Route
    {
        /// <summary>
        ///     Gets the app identifier.
        /// </summary>
        protected string AppId { get; }

        /// <summary>
        ///     Creates a new <see cref="AppRouteBase" /> instance.
        /// </summary>
        /// <param name="client">The API client.</param>
        /// <param name="appId">The app identifier.</param>
        protected AppRouteBase(ApiClient client, string appId) : base(client)
        {
            // A null app id fails here, so every derived route can build paths from AppId without
            // checking it.
            AppId = appId ?? throw new ArgumentNullException(nameof(appId));
        }
    }
}
