/*
 * Copies every cache entry from the old securecache.db, opened without a key, into a new encrypted
 * cache.db, unprotecting each stored value on the way. Any existing cache.db is deleted first,
 * then the work runs on a thread-pool task: keys are listed from the old table, and each row is
 * read, unprotected and inserted, then counted as a success with its byte size, or as a failure if
 * any step throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Infrastructure.Cache;
using SQLite;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class DatabaseUpgradeV5 : DatabaseUpgradeBase
    {
        public DatabaseUpgradeV5()
            : base(5)
        {
        }

        protected override async Task ExecuteInternalMigrationAsync()
        {
            IFolder folder = await ServiceLocatorCore.FileSystemService.GetDatabaseFolderAsync();

            // Deleting first gives the inserts an empty table, since Key is the primary key and a
            // repeated key makes Insert throw; a failing delete is ignored.
            try
            {
                if (await folder.CheckExistsAsync("cache.db") == ExistenceCheckResult.FileExists)
                {
                    await (await folder.GetFileAsync("cache.db")).DeleteAsync();
                }
            }
            catch
            {
                // ignored
            }

            await Task.Run(async () =>
            {
                Stopwatch swInit = Stopwatch.StartNew();
                Stopwatch swDecrypt = new Stopwatch();

                // Open the old database.
                string path = Path.Combine(folder.Path, "securecache.db");
                // CreateTable lets an absent table read as empty rather than failing the key
                // query.
                using (SQLiteConnection cold = new SQLiteConnection(path, true))
                {
                    // Ensure the table exists.
                    cold.CreateTable<CacheElement>();

                    // Migrate elements.
                    using (CacheConnection cnew = await CacheConnection.CreateAsync(Path.Combine(folder.Path, "cache.db")))
                    {
                        swInit.Stop();

                        swQuery.Start();
                        // Only keys are loaded up front; each row is then fetched on its own, so
                        // one unreadable row fails only its own key.
                        List<string> keys = cold.Query<CacheElement>("SELECT Key FROM CacheElement").Select(x => x.Key).ToList();
                        swQuery.Stop();

                        foreach (string key in keys)
                        {
                            try
                            {
                                swRead.Start();
                                CacheElement element = cold.Find<CacheElement>(key);
                                swRead.Stop();

                                // A row that is gone between listing and lookup is skipped and
                                // counted neither way.
                                if (element == null)
                                {
                                    continue;
                                }

                                if (element.Value != null)
                                {
                                    swDecrypt.Start();
                                    element.Value = await ServiceLocatorCore.DataProtectionApiService.UnprotectAsync(element.Value);
                                    swDecrypt.Stop();
                                }

                                swWrite.Start();
                                cnew.Insert(element);
                                swWrite.Stop();

                                this.RegisterSingleMigrationSucceeded();
                                this.AddMigrationSize(element.Value?.Length ?? 0);
                            }
                            catch (Exception)
                            {
                                // Stopping both timers keeps a throw during a read or write from
                                // leaving that stopwatch running into the next key.
                                swRead.Stop();
                                swWrite.Stop();

                                this.RegisterSingleMigrationFailed();
                            }
                        }
                    }
                }
            });
        }
    }
}
