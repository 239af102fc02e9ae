namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the comments of an app have changed.
    /// </summary>
    public class CommentsChangedMessage
    {
    }
}
