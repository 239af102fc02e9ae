using System;
using System.Collections.Generic;

namespace NorneDex.Native.Domain.Telemetry
{
    /// <summary>
    /// The analytics service that receives the app's events and errors.
    /// </summary>
    public interface IMicrosoftAnalyticsService
    {
        void LogEvent(string eventName, IDictionary<string, string> properties);

        void LogError(Exception exception, IDictionary<string, string> properties);
    }
}
