namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// An entity that records the user who created it.
    /// </summary>
    public interface IUserCreatedEntityData : IEntityData
    {
        string CreatorId { get; set; }
    }
}
