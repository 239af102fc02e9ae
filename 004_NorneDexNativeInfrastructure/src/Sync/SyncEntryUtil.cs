/*
 * Picks the entries that are still unpushed and carry the given action, keeping their stored
 * order.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal static class SyncEntryUtil
    {
        public static List<SyncEntry> SyncEntriesToSync(List<SyncEntry> entries, SyncAction action)
        {
            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }

            return entries.Where(entry => !entry.IsSynced && entry.SyncAction == action).ToList();
        }
    }
}
