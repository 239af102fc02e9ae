namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The user's notifications have changed.
    /// </summary>
    public class NotificationsChangedMessage
    {
    }
}
