namespace NorneDex.Native.Domain.PendingInvitation
{
    /// <summary>
    /// Invitations that wait for the user.
    /// </summary>
    public interface IPendingInvitationService
    {
    }
}
