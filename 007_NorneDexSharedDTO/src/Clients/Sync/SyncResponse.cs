/*
 * Sync result listing updated and removed resources, plus a soft-lock flag and its message.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Clients.Sync
{
    public class SyncResponse
    {
        public ICollection<SyncResource> UpdatedResources { get; set; }

        public ICollection<SyncResource> RemovedResources { get; set; }

        public bool SoftLocked { get; set; }

        public string SoftLockedMessage { get; set; }
    }
}
