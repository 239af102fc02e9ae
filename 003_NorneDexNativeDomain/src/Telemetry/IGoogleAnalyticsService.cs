using System.Collections.Generic;

namespace NorneDex.Native.Domain.Telemetry
{
    /// <summary>
    /// The analytics service that receives the app's events.
    /// </summary>
    public interface IGoogleAnalyticsService
    {
        void LogEvent(string eventName, IDictionary<string, string> properties);
    }
}
