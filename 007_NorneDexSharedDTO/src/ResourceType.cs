namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// The kinds of resources a user can open.
    /// </summary>
    public enum ResourceType
    {
        Resource,
        App,
        Hub,
    }
}
