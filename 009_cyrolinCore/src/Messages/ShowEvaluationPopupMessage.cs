using NorneDex.Native.Application;
using cyrolin.Core.Legacy;

namespace cyrolin.Core.Messages
{
    /// <summary>
    /// Asks the app page of the sending app to show the evaluation popup.
    /// </summary>
    public class ShowEvaluationPopupMessage
    {
        public IApplication Sender { get; }

        public EvaluationPopupViewModel Popup { get; }

        public ShowEvaluationPopupMessage(IApplication sender, EvaluationPopupViewModel popup)
        {
            Sender = sender;
            Popup = popup;
        }
    }
}
