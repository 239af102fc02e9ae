/*
 * Carries a list of notification ids.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Notifications
{
    public class NotificationsReadRequest
    {
        public List<string> Ids { get; set; }
    }
}
