using NorneDex.Native.Application;

namespace cyrolin.Core.Messages
{
    /// <summary>
    /// Asks the app page of the sending app to hide its evaluation popup.
    /// </summary>
    public class HideEvaluationPopupMessage
    {
        public IApplication Sender { get; }

        public HideEvaluationPopupMessage(IApplication sender)
        {
            Sender = sender;
        }
    }
}
