/*
 * Reports the app's current state by converting the last activity lifecycle event recorded on
 * MainApplication into an ApplicationState value.
 */
using NorneDex.Native.Infrastructure;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;

namespace cyrolin.Droid.Services
{
    internal class ApplicationStateService : ApplicationStateServiceBase
    {
        public override ApplicationState CurrentApplicationState => MainApplication.CurrentActivityEvent.ToApplicationState();
    }
}
