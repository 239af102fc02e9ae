/*
 * Runs one versioned database upgrade and reports it to telemetry. A subclass supplies
 * ExecuteInternalMigrationAsync. While it migrates, it calls the register methods once per object,
 * adds sizes, and runs the query, read and write stopwatches. ExecuteAsync logs a start event,
 * runs the migration on the thread pool and always sends a summary event with counts, phase times
 * and total duration. Exceptions are logged and recorded in the summary, not rethrown.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Native.Domain.Telemetry.Primitives;

namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal abstract class DatabaseUpgradeBase
    {
        protected int UpgradeVersion { get; }
        /// <summary>
        /// Subclasses start and stop these stopwatches around each phase; their accumulated
        /// milliseconds go into the summary's Duration.
        /// </summary>
        protected Stopwatch swQuery = new Stopwatch();
        protected Stopwatch swRead = new Stopwatch();
        protected Stopwatch swWrite = new Stopwatch();

        /// <summary>
        /// The counters are not reset, so running ExecuteAsync twice on one instance adds to the
        /// earlier totals.
        /// </summary>
        private int _succeeded = 0;
        private int _failed = 0;

        private int _totalObjects = 0;
        private int _totalSize = 0;

        protected DatabaseUpgradeBase(int upgradeVersion)
        {
            UpgradeVersion = upgradeVersion;
        }

        protected abstract Task ExecuteInternalMigrationAsync();

        /// <summary>
        /// Each call counts one object, so after 3 successes and 1 failure the totals read 3, 1 and
        /// 4.
        /// </summary>
        protected void RegisterSingleMigrationSucceeded()
        {
            _succeeded++;
            _totalObjects++;
        }

        protected void RegisterSingleMigrationFailed()
        {
            _failed++;
            _totalObjects++;
        }

        protected void AddMigrationSize(int size) => _totalSize += size;

        public async Task ExecuteAsync()
        {
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, $"Starting database upgrade to version {UpgradeVersion}");
            // CurrentVersion is the version stored in settings before this upgrade, sent next to
            // the target UpgradeVersion.
            ServiceLocatorCore.TelemetryService.TrackEvent(new DatabaseMigrationStarted(UpgradeVersion)
            {
                CurrentVersion = ServiceLocatorCore.SettingsService.DatabaseVersion
            });
            var evt = new DatabaseMigrationSummary(UpgradeVersion);

            var sw = Stopwatch.StartNew();
            try
            {
                await Task.Run(async () =>
                {
                    await ExecuteInternalMigrationAsync();

                    // Items and Duration are set only after the migration finishes. If it throws,
                    // the summary carries just the exception message and TotalMs.
                    evt.Items = $"{_succeeded} succeeded, {_failed} failed, {_totalObjects} total: total size: {_totalSize}";
                    evt.Duration = $"query: {swQuery.ElapsedMilliseconds}ms, read: {swRead.ElapsedMilliseconds}ms, write: {swWrite.ElapsedMilliseconds}ms";
                });
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Database upgrade failed", e);
                ServiceLocatorCore.TelemetryService.TrackEvent($"dbupgrade-v{UpgradeVersion}-error", e);

                evt.Exception = e.Message;
            }
            finally
            {
                sw.Stop();
                // These are set in finally so the summary is sent on success and on failure alike.
                evt.TotalMs = sw.ElapsedMilliseconds;
                ServiceLocatorCore.TelemetryService.TrackEvent(evt);
            }
        }
    }
}
