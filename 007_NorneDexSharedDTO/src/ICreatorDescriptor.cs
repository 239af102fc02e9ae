namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Carries the display name of the user who created the entity.
    /// </summary>
    public interface ICreatorDescriptor
    {
        string CreatorName { get; set; }
    }
}
