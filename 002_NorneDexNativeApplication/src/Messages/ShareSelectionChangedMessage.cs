namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the selection on the share page has changed.
    /// </summary>
    public class ShareSelectionChangedMessage
    {
    }
}
