using System;
using MetroLog;
using NorneDex.Native.Domain.Telemetry;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Writes to the log file at the log level of a telemetry level; profiling entries are informational.
    /// </summary>
    internal static class LoggerExtensions
    {
        public static void Log(this ILogger logger, TelemetryLevel level, string message, Exception exception)
        {
            logger.Log(ToLogLevel(level), message, exception);
        }

        public static void Log(this ILogger logger, TelemetryLevel level, string message, params object[] ps)
        {
            logger.Log(ToLogLevel(level), message, ps);
        }

        private static LogLevel ToLogLevel(TelemetryLevel level) => level switch
        {
            TelemetryLevel.Verbose => LogLevel.Trace,
            TelemetryLevel.Debug => LogLevel.Debug,
            TelemetryLevel.Warning => LogLevel.Warn,
            TelemetryLevel.Error => LogLevel.Error,
            _ => LogLevel.Info,
        };
    }
}
