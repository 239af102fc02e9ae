/*
 * Reads all Profile/Favorites entries from the sync entry database and passes each back to
 * AddAsync in reversed order, counting one success per entry; with no try block, the first failure
 * ends the step.
 */
using System.Threading.Tasks;
using NorneDex.Native.Infrastructure.Sync;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class DatabaseUpgradeV7 : DatabaseUpgradeBase
    {
        public DatabaseUpgradeV7()
            : base(7)
        {
        }

        protected override async Task ExecuteInternalMigrationAsync()
        {
            SyncEntryDatabase db = new SyncEntryDatabase("Profile/Favorites");

            this.swRead.Start();
            System.Collections.Generic.List<ResourceReference> entries = await db.GetAllAsync();
            entries.Reverse();
            this.swRead.Stop();

            foreach (ResourceReference entry in entries)
            {
                await db.AddAsync(entry);

                this.RegisterSingleMigrationSucceeded();
            }
        }
    }
}
