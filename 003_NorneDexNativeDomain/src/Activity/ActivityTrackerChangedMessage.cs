namespace NorneDex.Native.Domain.Activity
{
    /// <summary>
    /// A message indicating an activity tracker change.
    /// </summary>
    public class ActivityTrackerChangedMessage
    {
    }
}
