namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// An entity reference together with the name of its creator.
    /// </summary>
    public interface IEntityReferenceDescriptor : IEntityReference, ICreatorDescriptor
    {
    }
}
