using System;
using NorneDex.Native.Application.ViewModels.FunctionMenu;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the function menu to show Page; IsRootPage tells whether Page starts a new root.
    /// </summary>
    public class FunctionMenuNavigateToMessage
    {
        public FunctionPageViewModel Page { get; }

        public bool IsRootPage { get; }

        public FunctionMenuNavigateToMessage(FunctionPageViewModel page, bool isRootPage)
        {
            Page = page ?? throw new ArgumentNullException(nameof(page));
            IsRootPage = isRootPage;
        }
    }
}
