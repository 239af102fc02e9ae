using System;
using NorneDex.Native.Application.Services;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the navigation container bound to Manager to go back one page, or to its root page.
    /// </summary>
    public class NavigationPopMessage
    {
        public NavigationManager Manager { get; }

        public bool PopToRoot { get; }

        public NavigationPopMessage(NavigationManager manager, bool popToRoot)
        {
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
            PopToRoot = popToRoot;
        }
    }
}
