/*
 * Name, email and role string used to add an app member.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class AppSharingMemberAddRequest
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public string Role { get; set; }
    }
}
