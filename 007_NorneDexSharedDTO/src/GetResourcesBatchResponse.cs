/*
 * Returns a batch of resources split into app and hub collections.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class GetResourcesBatchResponse
    {
        public ICollection<AppPublic> Apps { get; set; }
        public ICollection<HubPublic> Hubs { get; set; }
    }
}
