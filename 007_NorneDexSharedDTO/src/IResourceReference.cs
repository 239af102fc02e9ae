namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Points to a resource (app or hub) by its id and type.
    /// </summary>
    public interface IResourceReference
    {
        string ResourceId { get; }

        ResourceType ResourceType { get; }
    }
}
