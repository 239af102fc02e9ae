using System;
using NorneDex.Native.Application.Services;

namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Asks the navigation container bound to Manager to close its modal page.
    /// </summary>
    public class NavigationPopModalMessage
    {
        public NavigationManager Manager { get; }

        public NavigationPopModalMessage(NavigationManager manager)
        {
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }
    }
}
