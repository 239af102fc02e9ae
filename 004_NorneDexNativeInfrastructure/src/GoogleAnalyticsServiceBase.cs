using System.Collections.Generic;
using NorneDex.Native.Domain.Telemetry;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Sends the app's events to the platform's analytics.
    /// </summary>
    public abstract class GoogleAnalyticsServiceBase : IGoogleAnalyticsService
    {
        public abstract void LogEvent(string eventName, IDictionary<string, string> properties);
    }
}
