/*
 * Points the shared get, add and remove calls at the user favorites endpoint.
 */
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Shared.DTO.Client.Users
{
    public class FavoritesRoute : SyncRouteBase
    {
        private const string FavoritesEndpoint = "user/favorites";

        public FavoritesRoute(ApiClient client) : base(client, FavoritesEndpoint)
        {
        }
    }
}
