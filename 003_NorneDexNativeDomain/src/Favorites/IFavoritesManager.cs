using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client.Users;

namespace NorneDex.Native.Domain.Favorites
{
    /// <summary>
    /// The user's favourites, kept on the device and synced with the server.
    /// </summary>
    public interface IFavoritesManager
    {
        Task<bool> IsFavoriteAsync(string id);

        Task<List<ResourceReference>> GetAsync();

        Task AddAsync(ResourceReference resourceReference);

        Task RemoveAsync(ResourceReference resourceReference);

        Task ClearAsync();

        Task<bool> SyncAsync(SyncRouteBase route);
    }
}
