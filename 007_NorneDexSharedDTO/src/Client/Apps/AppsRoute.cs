using NorneDex.Shared.DTO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class AppsRoute : Route
    {
        /// <summary>
        /// Each index creates a new AppRoute, so no state is shared between lookups.
        /// </summary>
        public AppRoute this[string appId] => new AppRoute(Client, appId);

        public AppRoute this[Guid appId] => new AppRoute(Client, appId.ToString());

        public AppsRoute(ApiClient client) : base(client)
        {
        }

        /// <summary>
        /// Creates an app instance
        /// </summary>
        /// <param name="request">Parameters of instance to be created</param>
        /// <param name="sendMail">Whether a mail is sent.</param>
        /// <returns>App admin</returns>
        /// <exception cref="ArgumentNullException">The request is null</exception>
        /// <exception cref="ApiException">Thrown when the request fails</exception>
        public Task<AppAdmin?> CreateAppAsync
        (
            AppAdmin request,
            bool sendMail
        )
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Creation goes through the table insert path, and sendMail is passed as "True" or
            // "False" via bool.ToString.
            return Client.TableInsertAsync<AppAdmin>
                (
                    request,
                    new Dictionary<string, string>()
                    {
                        {nameof(sendMail),sendMail.ToString()},
                    }
                );
        }
    }
}
