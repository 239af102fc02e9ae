using System;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Pages;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the navigation container bound to Manager to remove Page from its stack.
    /// </summary>
    public class NavigationFinishMessage
    {
        public NavigationManager Manager { get; }

        public PageViewModel Page { get; }

        public NavigationFinishMessage(NavigationManager manager, PageViewModel page)
        {
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
            Page = page ?? throw new ArgumentNullException(nameof(page));
        }
    }
}
