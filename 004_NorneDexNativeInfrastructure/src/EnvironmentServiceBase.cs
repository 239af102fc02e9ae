using System.Collections.Generic;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The flags the app was built with; each platform names its own.
    /// </summary>
    public abstract class EnvironmentServiceBase : IEnvironmentService
    {
        private IReadOnlyList<string> _buildFlags;

        public IReadOnlyList<string> BuildFlags => _buildFlags ??= GetBuildFlags();

        protected abstract IReadOnlyList<string> GetBuildFlags();
    }
}
