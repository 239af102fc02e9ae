using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Application
{
    public static class TaskExtentions
    {
        /// <summary>
        /// Lets a task run without being awaited. An exception it ends with is sent to telemetry
        /// instead of being lost or crashing the app.
        /// </summary>
        public static async void FireAndForgetSafeAsync(this Task task)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.TrackError(ex);
            }
        }
    }
}
