using NorneDex.Native.Domain.PendingInvitation;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Invitations that wait for the user; the app asks nothing of it yet.
    /// </summary>
    internal class PendingInvitationService : IPendingInvitationService
    {
    }
}
