/*
 * Usage counts for a resource, split into registered and anonymous users and into mobile and web
 * clients, plus a per-day timeline.
 */
using NorneDex.Shared.DTO.Miscellaneous.Statistics;

namespace NorneDex.Shared.DTO
{
    public class ResourceStatisticDto
    {
        public int RegisteredUsers { get; set; }
        public int AnonymousUsers { get; set; }
        public int MobileClients { get; set; }
        public int WebClients { get; set; }
        public ResourceStatisticsTimelineDto ByDay { get; set; }
    }
}
