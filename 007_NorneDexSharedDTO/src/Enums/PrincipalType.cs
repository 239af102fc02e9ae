namespace NorneDex.Shared.DTO.Enums
{
    /// <summary>
    /// The kinds of principals that hold a role on an entity.
    /// </summary>
    public enum PrincipalType
    {
    }
}
