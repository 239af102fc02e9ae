/*
 * One person an app is shared with; CreatedAt is non-nullable, while UpdatedAt stays null until
 * set.
 */
using System;

namespace NorneDex.Shared.DTO
{
    public class AppSharingMember
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
        public bool IsPending { get; set; }
        public DateTimeOffset CreatedAt { get; set; }
        public DateTimeOffset? UpdatedAt { get; set; }
    }
}
