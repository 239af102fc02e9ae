namespace NorneDex.Shared.DTO.Enums
{
    /// <summary>
    /// The kinds of entities that principals and invitations refer to.
    /// </summary>
    public enum EntityType
    {
        App,
        Hub,
        Team,
    }
}
