/*
 * Carries the invitee's chosen InvitationAction as the whole request.
 */
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    public class InvitationUserResponseRequest
    {
        public InvitationAction Action { get; set; }
    }
}
