/*
 * Sync request that lists installed and uninstalled resources separately, each by id and version,
 * along with the client version.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Clients.Sync
{
    public class SyncIncrementalRequest
    {
        public string ClientVersion { get; set; }

        public IReadOnlyCollection<SyncResource> InstalledResources { get; set; }

        public IReadOnlyCollection<SyncResource> UninstalledResources { get; set; }
    }
}
