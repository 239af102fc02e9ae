/*
 * Four timelines, each mapping a DateTime key to an integer count. DateTime equality compares
 * ticks only, so two keys with the same time but a different Kind land on the same entry.
 */
using System;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous.Statistics
{
    public class ResourceStatisticsTimelineDto
    {
        public Dictionary<DateTime, int> RegisteredUsers { get; set; }
        public Dictionary<DateTime, int> AnonymousUsers { get; set; }
        public Dictionary<DateTime, int> MobileClients { get; set; }
        public Dictionary<DateTime, int> WebClients { get; set; }
    }
}
