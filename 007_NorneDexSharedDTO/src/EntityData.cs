using System;
using System.Linq;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Base for all entities, with id, timestamps and a concurrency version.
    /// </summary>
    public class EntityData : IEntityData
    {
        public string Id { get; set; }

        /// <summary>
        /// Entity creation time
        /// </summary>
        public DateTimeOffset? CreatedAt { get; set; }

        /// <summary>
        ///   The time, the entity was updated
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// The version of the entity. An Etag is typically used here.
        /// </summary>
        public byte[] Version { get; set; }
    }

    /// <summary>
    /// Compares entity versions by content, not by array reference.
    /// </summary>
    public static class EntityDataExtensions
    {
        /// <summary>
        /// Two missing versions never count as equal, so a missing version never passes a
        /// concurrency check.
        /// </summary>
        public static bool VersionEquals(this IEntityData self, IEntityData other)
        {
            if (self == null || self.Version == null || other == null || other.Version == null)
            {
                return false;
            }

            // Shortcut for the case where both refer to the same array.
            if (self.Version == other.Version)
            {
                return true;
            }

            // Compares byte by byte. For example, {1,2} equals a separate copy {1,2}.
            return self.Version.SequenceEqual(other.Version);
        }
    }
}
