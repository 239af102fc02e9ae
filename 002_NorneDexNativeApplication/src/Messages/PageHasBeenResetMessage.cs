using System;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the values of the app with AppId have been reset.
    /// </summary>
    public class PageHasBeenResetMessage
    {
        public Guid AppId { get; }

        public PageHasBeenResetMessage(Guid appId)
        {
            AppId = appId;
        }
    }
}
