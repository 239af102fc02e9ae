/*
 * One notification: its id, title, body, icon, type and action, a read flag, the creator's name
 * and email, and its creation time with offset.
 */
using System;

namespace NorneDex.Shared.DTO.Notifications
{
    public class Notification
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Body { get; set; }

        public string Icon { get; set; }

        public string Type { get; set; }

        public string Action { get; set; }

        public bool IsRead { get; set; }

        public string CreatorName { get; set; }

        public string CreatorEmail { get; set; }

        public DateTimeOffset CreatedAt { get; set; }
    }
}
