namespace NorneDex.Native.Domain.Navigation
{
    /// <summary>
    /// A page that keeps its own back stack: the back button first goes back inside the page while
    /// it can.
    /// </summary>
    public interface INavigationContainer
    {
        /// <summary>
        /// Whether the page itself has a step to go back.
        /// </summary>
        bool CanNavigateBack();

        /// <summary>
        /// Goes back one step inside the page.
        /// </summary>
        void NavigateBack();
    }
}
