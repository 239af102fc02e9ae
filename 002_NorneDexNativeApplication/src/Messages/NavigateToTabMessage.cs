namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the root page to show the tab of the resource with the given id.
    /// </summary>
    public class NavigateToTabMessage
    {
        public string Id { get; }

        public NavigateToTabMessage(string id)
        {
            Id = id;
        }
    }
}
