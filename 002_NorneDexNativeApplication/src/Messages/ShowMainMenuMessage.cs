namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the root page to open the main menu.
    /// </summary>
    public class ShowMainMenuMessage
    {
    }
}
