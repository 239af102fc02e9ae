/*
 * Tracks busy state by string key with a running count per key. TrackActivity raises the key's
 * count and returns a handle whose first Dispose lowers it again, and IsActive treats any count
 * above zero as busy, so overlapping activities on one key keep it active until the last one ends.
 * Every change sends an ActivityTrackerChangedMessage after the lock is released, so receivers are
 * never called while it is held. The named trackers are created on first access and then reused.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Counts the running activities per key; each start and end is told to the trackers with an
    /// <see cref="ActivityTrackerChangedMessage"/>.
    /// </summary>
    internal class ActivityTrackerManager : IActivityTrackerManager
    {
        /// <summary>
        /// Guarded by locking the dictionary itself; keys are never removed, so a key whose
        /// activities have all ended stays with a count of zero.
        /// </summary>
        private readonly Dictionary<string, int> _activities = new Dictionary<string, int>();
        private readonly Lazy<ActivityTracker> _downloadResource = new Lazy<ActivityTracker>(() => new ActivityTracker(nameof(DownloadResource)));
        private readonly Lazy<ActivityTracker> _downloadShareLink = new Lazy<ActivityTracker>(() => new ActivityTracker(nameof(DownloadShareLink)));
        private readonly Lazy<ActivityTracker> _leaveTeam = new Lazy<ActivityTracker>(() => new ActivityTracker(nameof(LeaveTeam)));
        private readonly Lazy<ActivityTracker> _recalcSheet = new Lazy<ActivityTracker>(() => new ActivityTracker(nameof(RecalcSheet)));
        private readonly Lazy<ActivityTracker> _sync = new Lazy<ActivityTracker>(() => new ActivityTracker(nameof(Sync)));

        public ActivityTracker DownloadResource => _downloadResource.Value;

        public ActivityTracker DownloadShareLink => _downloadShareLink.Value;

        public ActivityTracker LeaveTeam => _leaveTeam.Value;

        public ActivityTracker RecalcSheet => _recalcSheet.Value;

        public ActivityTracker Sync => _sync.Value;

        /// <summary>
        /// A tracker of its own, busy while one of the trackers added to it is.
        /// </summary>
        public ActivityTracker CreateTracker() => new ActivityTracker(Guid.NewGuid().ToString());

        public IDisposable TrackActivity(string key)
        {
            Change(key, 1);
            return new Activity(() => Change(key, -1));
        }

        public bool IsActive(string key)
        {
            lock (_activities)
            {
                return _activities.TryGetValue(key, out var count) && count > 0;
            }
        }

        private void Change(string key, int delta)
        {
            lock (_activities)
            {
                _activities.TryGetValue(key, out var count);
                // Example: two TrackActivity calls on one key give 1 then 2; disposing one gives
                // 1, still active; disposing the other gives 0.
                _activities[key] = count + delta;
            }

            ServiceLocatorCore.MessagingManager.Send(new ActivityTrackerChangedMessage());
        }

        private sealed class Activity : IDisposable
        {
            private Action _end;

            public Activity(Action end)
            {
                _end = end;
            }

            public void Dispose()
            {
                // Exchange takes the action and leaves null in one atomic step, so a second or
                // concurrent Dispose finds nothing and the count is lowered only once.
                Interlocked.Exchange(ref _end, null)?.Invoke();
            }
        }
    }
}
