/*
 * Bundles an app's sharing state: publish flags, member collection, share link with client count,
 * and a deep link string.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class AppSharing
    {
        public AppSharingPublishSettings PublishSettings { get; set; }
        public ICollection<AppSharingMember> Members { get; set; }
        public AppSharingShareLink ShareLink { get; set; }
        public string DeepLink { get; set; }
    }
}
