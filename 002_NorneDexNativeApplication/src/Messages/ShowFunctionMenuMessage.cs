using NorneDex.Native.Application.ViewModels.FunctionMenu;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the root page to open the function menu with Page.
    /// </summary>
    public class ShowFunctionMenuMessage
    {
        public FunctionPageViewModel Page { get; }

        public ShowFunctionMenuMessage(FunctionPageViewModel page)
        {
            Page = page;
        }
    }
}
