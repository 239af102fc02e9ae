using System;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Pages;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the navigation container bound to Manager to show Page modally.
    /// </summary>
    public class NavigationPushModalMessage
    {
        public NavigationManager Manager { get; }

        public PageViewModel Page { get; }

        public NavigationPushModalMessage(NavigationManager manager, PageViewModel page)
        {
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
            Page = page ?? throw new ArgumentNullException(nameof(page));
        }
    }
}
