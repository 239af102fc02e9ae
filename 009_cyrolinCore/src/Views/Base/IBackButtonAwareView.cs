namespace cyrolin.Core.Views.Base
{
    /// <summary>
    /// A view that handles the back button itself before the root page goes back.
    /// </summary>
    public interface IBackButtonAwareView
    {
        /// <summary>
        /// True when the view used the press, so no further back navigation happens.
        /// </summary>
        bool OnBackButtonPressed();
    }
}
