// Stands in for the analytics service the app reports events and errors to, which can't be had here: it keeps them in
// the app's log.
using System;
using System.Collections.Generic;
using System.Linq;
using MetroLog;
using NorneDex.Native.Domain.Telemetry;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Writes the analytics events and errors into the app's log.
    /// </summary>
    internal class MicrosoftAnalyticsService : IMicrosoftAnalyticsService
    {
        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<MicrosoftAnalyticsService>();

        public void LogEvent(string eventName, IDictionary<string, string> properties)
        {
            _logger.Log(LogLevel.Info, "Event " + eventName + Describe(properties));
        }

        public void LogError(Exception exception, IDictionary<string, string> properties)
        {
            _logger.Log(LogLevel.Error, "Error" + Describe(properties), exception);
        }

        private static string Describe(IDictionary<string, string> properties)
        {
            return properties == null || properties.Count == 0
                ? string.Empty
                : " " + string.Join(", ", properties.Select(x => x.Key + "=" + x.Value));
        }
    }
}
