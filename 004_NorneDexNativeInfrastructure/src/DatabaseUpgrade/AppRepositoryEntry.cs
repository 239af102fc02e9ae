/*
 * Common fields of a stored repository entry read during database upgrades: id, last access time
 * and package flag.
 */
using System;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal abstract class AppRepositoryEntry
    {
        public string Id { get; set; }
        public DateTime? LastAccess { get; set; }

        public bool IsPackage { get; set; }
    }
}
