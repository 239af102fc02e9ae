/*
 * Registration data for push notifications: channel, platform, installation id, JSON templates,
 * secondary tiles and tags. SecondaryTiles and Tags start out empty rather than null, while
 * Templates starts out null.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Clients.Push
{
    public class NotificationInstallation
    {
        public string PushChannel { get; set; }

        public string Platform { get; set; }

        public string InstallationId { get; set; }

        public JObject Templates { get; set; }

        public JObject SecondaryTiles { get; set; } = new JObject();

        public IList<string> Tags { get; set; } = new List<string>();
    }
}
