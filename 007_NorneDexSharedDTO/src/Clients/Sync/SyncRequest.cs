/*
 * Sync request carrying the client version and a collection of resources with their versions.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Clients.Sync
{
    public class SyncRequest
    {
        public string ClientVersion { get; set; }

        public IReadOnlyCollection<SyncResource> Resources { get; set; }
    }
}
