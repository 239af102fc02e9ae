/*
 * Declares logging and event tracking. Three Log overloads have default interface bodies that all
 * forward to Log(level, message, exception), so an implementation must supply only that one and
 * the params form; the exception-only and message-with-exception overloads always log at Error
 * level, and the exception-only forms pass a null message.
 */
using System;
using System.Collections.Generic;
using NorneDex.Native.Domain.Telemetry.Primitives;

namespace NorneDex.Native.Domain.Telemetry
{
    /// <summary>
    /// The app's log and its analytics events.
    /// </summary>
    public interface ITelemetryService
    {
        string AppVersionDisplay { get; }

        string AppVersion { get; }

        string AppBuild { get; }

        void Log(TelemetryLevel logLevel, string message, Exception exception);

        void Log(TelemetryLevel logLevel, string message, params object[] ps);

        void Log(TelemetryLevel logLevel, Exception exception) => Log(logLevel, null, exception);

        void Log(Exception exception) => Log(TelemetryLevel.Error, null, exception);

        void Log(string message, Exception exception) => Log(TelemetryLevel.Error, message, exception);

        void TrackEvent(TelemetryEvent evt);

        void TrackEvent(string eventName, IDictionary<string, object> properties = null);

        void TrackEvent(string eventName, Exception exception);

        void TrackError(Exception exception, IDictionary<string, object> properties = null);

        void AddExceptionProperties(IDictionary<string, object> properties, Exception exception);
    }
}
