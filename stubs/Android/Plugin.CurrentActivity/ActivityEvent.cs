// Stands in for Plugin.CurrentActivity's ActivityEvent: the lifecycle events of an activity.
namespace Plugin.CurrentActivity
{
    public enum ActivityEvent
    {
        Created,
        Resumed,
        Paused,
        Destroyed,
        SaveInstanceState,
        Started,
        Stopped
    }
}
