using NorneDex.Native.Domain.AppResource;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Tells whether the app is in the foreground.
    /// </summary>
    public interface IApplicationStateService
    {
        ApplicationState CurrentApplicationState { get; }
    }
}
