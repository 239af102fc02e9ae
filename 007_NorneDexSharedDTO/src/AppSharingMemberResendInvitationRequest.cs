/*
 * Identifies by email the member whose invitation is resent.
 */
namespace NorneDex.Shared.DTO
{
    public class AppSharingMemberResendInvitationRequest
    {
        public string Email { get; set; }
    }
}
