namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the function menu to go back to its previous page.
    /// </summary>
    public class FunctionMenuNavigateBackMessage
    {
    }
}
