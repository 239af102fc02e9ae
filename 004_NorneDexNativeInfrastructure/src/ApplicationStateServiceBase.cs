using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Tells in which state the platform holds the app.
    /// </summary>
    public abstract class ApplicationStateServiceBase : IApplicationStateService
    {
        public abstract ApplicationState CurrentApplicationState { get; }
    }
}
