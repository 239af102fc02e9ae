using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Points to an entity by its id and type.
    /// </summary>
    public interface IEntityReference
    {
        string EntityId { get; set; }

        EntityType EntityType { get; set; }
    }
}
