/*
 * Sync manager for favorites stored under the key "Profile/Favorites". A favorite check asks
 * whether the merged local-and-remote list holds a reference with that resource id.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using Domain.Favorites;
    using System.Threading.Tasks;
    using Domain.Favorites;

    internal class FavoritesSyncManager : SyncManagerBase, IFavoritesManager
    {
        public const string FavoritesDatabaseLocationKey = "Profile/Favorites";

        public FavoritesSyncManager() : base(FavoritesDatabaseLocationKey)
        {
        }

        public Task<bool> IsFavoriteAsync(string id) => HasEntryAsync(id);
    }
}
