/*
 * Both values are checked at construction, so a receiver can use Manager and Page without null
 * checks.
 */
using System;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Pages;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the navigation container bound to Manager to push Page.
    /// </summary>
    public class NavigationPushMessage
    {
        public NavigationManager Manager { get; }

        public PageViewModel Page { get; }

        public NavigationPushMessage(NavigationManager manager, PageViewModel page)
        {
            // Manager is checked first, so when both are null the exception names manager.
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
            Page = page ?? throw new ArgumentNullException(nameof(page));
        }
    }
}
