/*
 * Message carrying the id of an installed or updated resource; a null id is rejected.
 */
using System;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class InstallationChangedMessage
    {
        public string Id { get; }

        public InstallationChangedMessage(string id)
        {
            Id = id ?? throw new ArgumentNullException(nameof(id));
        }
    }
}
