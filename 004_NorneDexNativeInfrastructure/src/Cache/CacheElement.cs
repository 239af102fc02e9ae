using System;
using SQLite;

namespace NorneDex.Native.Infrastructure.Cache
{
    /// <summary>
    /// One row per cache key in the CacheElement table; Key is the primary key, so inserting a
    /// duplicate key fails.
    /// </summary>
    internal class CacheElement
    {
        /// <summary>
        /// Gets or sets the entry key.
        /// </summary>
        [PrimaryKey]
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the entry type name.
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the entry value.
        /// </summary>
        public byte[] Value { get; set; }

        /// <summary>
        /// Gets or sets the entry creation date.
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// Gets or sets the entry expiration.
        /// </summary>
        public DateTimeOffset Expiration { get; set; }
    }
}
