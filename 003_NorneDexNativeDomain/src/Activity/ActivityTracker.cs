using System;
using System.Collections.Generic;

namespace NorneDex.Native.Domain.Activity
{
    /// <summary>
    /// Keeps track of differing sources that ask for a loading state.
    /// </summary>
    public class ActivityTracker : BindableObject
    {
        /// <summary>
        /// Whether this tracker is in a busy state. This value will
        /// internally be calculated from a combination of manual changes
        /// and changes in sub-trackers.
        /// </summary>
        private bool _isBusy;

        /// <summary>
        /// Whether this tracker is in a busy state. This value will
        /// internally be calculated from a combination of manual changes
        /// and changes in sub-trackers.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>
        /// The key of this tracker.
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Contains all sub trackers where changes are relevant to
        /// this tracker.
        /// </summary>
        private readonly HashSet<ActivityTracker> _trackers = new HashSet<ActivityTracker>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityTracker"/> class.
        /// </summary>
        /// <param name="key">The key this tracker is responsible for.</param>
        public ActivityTracker(string key)
        {
            Key = key ?? throw new ArgumentNullException(nameof(key));

            // Whenever the activity tracker has changes, refresh the status.
            ServiceLocatorCore.MessagingManager.Subscribe<ActivityTrackerChangedMessage>(this, m => UpdateStatus());
            // The status is computed once at construction so IsBusy is correct before any change
            // message arrives.
            UpdateStatus();
        }

        /// <summary>
        /// Tracks an activity for this tracker.
        /// </summary>
        public IDisposable TrackActivity()
        {
            return ServiceLocatorCore.ActivityTrackerManager.TrackActivity(Key);
        }

        /// <summary>
        /// Gets whether any activity for the tracker is active.
        /// </summary>
        /// <returns>Whether any activities are active.</returns>
        public bool IsActive()
        {
            return ServiceLocatorCore.ActivityTrackerManager.IsActive(Key);
        }

        /// <summary>
        /// Adds another activity tracker to the list of tracker that are
        /// relevant for this one.
        /// </summary>
        /// <param name="tracker">The tracker to use.</param>
        public void AddActivityTracker(ActivityTracker tracker)
        {
            if (tracker == null)
                throw new ArgumentNullException(nameof(tracker));

            // The set ignores duplicates, so adding the same tracker twice keeps one entry and one
            // removal drops it.
            _trackers.Add(tracker);
            UpdateStatus();
        }

        /// <summary>
        /// Removes an activity tracker from the list of trackers that are
        /// relevant for this one.
        /// </summary>
        /// <param name="tracker">The tracker to remove.</param>
        public void RemoveActivityTracker(ActivityTracker tracker)
        {
            if (tracker == null)
                throw new ArgumentNullException(nameof(tracker));

            // Removing a tracker that was never added is a no-op, but the status is still
            // recomputed.
            _trackers.Remove(tracker);
            UpdateStatus();
        }

        /// <summary>
        /// Updates the internal status based on the changes.
        /// </summary>
        private void UpdateStatus()
        {
            IsBusy = GetStatus();
        }

        /// <summary>
        /// Gets whether this tracker or any subtracker is active.
        /// </summary>
        /// <returns>Whether any tracker for this tracker is active.</returns>
        private bool GetStatus()
        {
            // Own activity is checked first and short-circuits the sub-tracker walk. Sub-trackers
            // are asked recursively, so a tracker that contains itself through a cycle would
            // recurse without end.
            if (IsActive())
                return true;

            foreach (var tracker in _trackers)
            {
                // Sub-tracker status is read live rather than from its IsBusy, so the result does
                // not depend on the order in which trackers handle the change message.
                if (tracker.GetStatus())
                    return true;
            }

            return false;
        }
    }
}
