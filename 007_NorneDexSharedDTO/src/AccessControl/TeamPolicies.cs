namespace NorneDex.Shared.DTO.AccessControl
{
    /// <summary>
    /// The policies a team sets for its members.
    /// </summary>
    public class TeamPolicies
    {
    }
}
