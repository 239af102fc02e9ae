/*
 * Records one local change to a resource reference, an add or a remove, and whether it has been
 * pushed yet. Equality compares only resource ids, so a new entry for the same resource replaces
 * the earlier one whatever its action or sync state.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using System;
    using NorneDex.Shared.DTO;

    internal class SyncEntry : IEquatable<SyncEntry>
    {
        public ResourceReference ResourceReference { get; set; }
        public bool IsSynced { get; set; }
        public SyncAction SyncAction { get; set; }

        /// <summary>
        /// Every new entry starts unsynced; only SyncEntryDatabase.DidSyncEntryAsync sets the flag.
        /// </summary>
        public SyncEntry(ResourceReference resourceReference, SyncAction action = SyncAction.None)
        {
            ResourceReference = resourceReference;
            IsSynced = false;
            SyncAction = action;
        }

        public bool Equals(SyncEntry other) => ResourceReference.ResourceId == other.ResourceReference.ResourceId;
    }
}
