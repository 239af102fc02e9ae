namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// What the invitee does with an invitation.
    /// </summary>
    public enum InvitationAction
    {
        Accept,
    }
}
