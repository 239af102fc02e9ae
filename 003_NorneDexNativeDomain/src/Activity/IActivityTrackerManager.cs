using System;

namespace NorneDex.Native.Domain.Activity
{
    /// <summary>
    /// Counts the running activities per key and hands out the app's named trackers.
    /// </summary>
    public interface IActivityTrackerManager
    {
        ActivityTracker DownloadResource { get; }

        ActivityTracker DownloadShareLink { get; }

        ActivityTracker LeaveTeam { get; }

        ActivityTracker RecalcSheet { get; }

        ActivityTracker Sync { get; }

        ActivityTracker CreateTracker();

        IDisposable TrackActivity(string key);

        bool IsActive(string key);
    }
}
