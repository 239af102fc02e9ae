/*
 * Repository entry for a hub, recording whether its objects were loaded.
 */
namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class AppRepositoryHubEntry : AppRepositoryEntry
    {
        public bool ObjectsLoaded { get; set; }
    }
}
