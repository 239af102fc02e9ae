/*
 * Identifies the member to remove by email alone.
 */
namespace NorneDex.Shared.DTO
{
    public class AppSharingMemberRemoveRequest
    {
        public string Email { get; set; }
    }
}
