namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks a scrolling view to bring the element bound to TargetViewModel into view.
    /// </summary>
    public class ScrollToMessage
    {
        public object TargetViewModel { get; }

        public ScrollToMessage(object targetViewModel)
        {
            TargetViewModel = targetViewModel;
        }
    }
}
