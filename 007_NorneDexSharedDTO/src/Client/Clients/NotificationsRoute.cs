using NorneDex.Shared.DTO.Notifications;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Clients
{
    /// <summary>
    /// Route for listing notifications and marking them read, either by id or all at once.
    /// </summary>
    public class NotificationsRoute : Route
    {
        public NotificationsRoute(ApiClient client) : base(client)
        {
        }
        /// <summary>
        ///     Lists the notifications.
        /// </summary>
        /// <returns>The notification list.</returns>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<List<Notification>?> GetAsync()
        {
            return Client.InvokeAsync<List<Notification>>
            (
                $"notifications",
                HttpMethod.Get
            );
        }

        /// <summary>
        ///     Marks the notifications as read.
        /// </summary>
        /// <param name="ids">The notification ids.</param>
        /// <returns>The async operation.</returns>
        /// <exception cref="ArgumentNullException">The ids is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task ReadAsync
        (
            params string[] ids
        )
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            // Casting the array picks the IReadOnlyCollection overload; without the cast the call
            // would bind back to this params method and recurse.
            return ReadAsync((IReadOnlyCollection<string>) ids);
        }

        /// <summary>
        ///     Marks the notifications as read.
        /// </summary>
        /// <param name="ids">The notification ids.</param>
        /// <returns>The async operation.</returns>
        /// <exception cref="ArgumentNullException">The ids is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task ReadAsync
        (
            IReadOnlyCollection<string> ids
        )
        {
            if (ids == null)
            {
                throw new ArgumentNullException(nameof(ids));
            }

            // The ids are copied into a list for the request. An empty collection still sends a
            // request.
            return Client.InvokeAsync
            (
                $"notifications/read",
                HttpMethod.Post,
               new NotificationsReadRequest() { Ids = ids.ToList() }
            );
        }
        /// <summary>
        /// Marks all notification as read
        /// </summary>
        /// <returns>The async operation.</returns>
        public Task ReadAllAsync()
        {
            return Client.InvokeAsync
            (
                $"notifications/readAll",
                HttpMethod.Post
            );
        }

    }
}
