using System;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// An entity with id, timestamps and a concurrency version.
    /// </summary>
    public interface IEntityData
    {
        string Id { get; set; }

        DateTimeOffset? CreatedAt { get; set; }

        DateTimeOffset? UpdatedAt { get; set; }

        byte[] Version { get; set; }
    }
}
