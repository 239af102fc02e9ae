using NorneDex.Native.Application;
using Xamarin.Forms;

namespace cyrolin.Core.Messages
{
    /// <summary>
    /// Asks the app page of the sending app to show or hide a dialog view over its content.
    /// </summary>
    public class PopupDialogMessage
    {
        public IApplication Sender { get; }

        public View Dialog { get; }

        public bool Hide { get; }

        public PopupDialogMessage(IApplication sender, View dialog, bool hide)
        {
            Sender = sender;
            Dialog = dialog;
            Hide = hide;
        }
    }
}
