using NorneDex.Native.Application;

namespace cyrolin.Core.Messages
{
    /// <summary>
    /// Asks the app page of the sending app to show or hide a progress popup bound to the view model.
    /// </summary>
    public class PopupMessage
    {
        public IApplication Sender { get; }

        public object ViewModel { get; }

        public bool Hide { get; }

        public PopupMessage(IApplication sender, object viewModel, bool hide)
        {
            Sender = sender;
            ViewModel = viewModel;
            Hide = hide;
        }
    }
}
