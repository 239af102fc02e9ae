namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the members of the app with AppId have changed.
    /// </summary>
    public class ShareMembersChangedMessage
    {
        public string AppId { get; }

        public ShareMembersChangedMessage(string appId)
        {
            AppId = appId;
        }
    }
}
