using System.Collections.Generic;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service that provides information about the applications environment.
    /// </summary>
    public interface IEnvironmentService
    {
        /// <summary>
        /// Gets build flags used to set up this application.
        /// </summary>
        IReadOnlyList<string> BuildFlags { get; }
    }
}
