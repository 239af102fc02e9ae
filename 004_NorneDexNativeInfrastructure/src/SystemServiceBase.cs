/*
 * Abstract base that leaves app-link support and the current region to each platform.
 */
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    public abstract class SystemServiceBase : ISystemService
    {
        public abstract bool SupportsAppLinks { get; }
        public abstract string CurrentRegion { get; }
    }
}
