using System.Threading.Tasks;

namespace NorneDex.Native.Domain.PendingInvitation
{
    /// <summary>
    /// Invitations that wait for the user: each is shown on the invitation page, where the user accepts it.
    /// </summary>
    public interface IPendingInvitationService
    {
        /// <summary>
        /// Shows the invitation with this id, the action of an invitation notification; an invitation the server no
        /// longer gives shows the server's error instead.
        /// </summary>
        /// <returns>Whether the invitation page is shown.</returns>
        Task<bool> ShowInvitationAsync(string invitationId);

        /// <summary>
        /// Shows the invitation that the resource holds for the signed-in user, if it holds one.
        /// </summary>
        /// <returns>Whether the invitation page is shown.</returns>
        Task<bool> ShowPendingInvitationAsync(string resourceId);
    }
}
