/*
 * Routes app telemetry: log messages go to a MetroLog logger created on first use, and events go
 * to the Microsoft and Google analytics services. The typed TrackEvent reads the event's public
 * properties by reflection. For each provider it then renames the event and its properties with
 * that provider's naming strategies and turns values into invariant-culture strings. The
 * string-named TrackEvent overloads skip renaming and send to both services directly, while
 * TrackError reaches only the Microsoft service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using MetroLog;
using MetroLog.Targets;
using Newtonsoft.Json.Serialization;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Telemetry.Primitives;
using Xamarin.Essentials;
using LogManagerFactory = MetroLog.LogManagerFactory;

namespace NorneDex.Native.Infrastructure
{
    internal class TelemetryService : ITelemetryService
    {
        public string AppVersionDisplay => AppVersion + " (Build " + AppBuild + ")";
        public string AppVersion { get; } = AppInfo.VersionString;
        public string AppBuild { get; } = AppInfo.BuildString;

        private ILogger _logger;
        private readonly IMicrosoftAnalyticsService _microsoftAnalyticsService;
        private readonly IGoogleAnalyticsService _googleAnalyticsService;
        private readonly List<TelemetryProvider> _providers;

        /// <summary>
        /// Created on first access, so the file-target setup in GetLogger runs before the first log
        /// write.
        /// </summary>
        private ILogger Logger => _logger ?? (_logger = GetLogger());

        public TelemetryService(IMicrosoftAnalyticsService microsoftAnalyticsService, IGoogleAnalyticsService googleAnalyticsService)
        {
            _microsoftAnalyticsService = microsoftAnalyticsService ?? throw new ArgumentNullException(nameof(microsoftAnalyticsService));
            _googleAnalyticsService = googleAnalyticsService ?? throw new ArgumentNullException(nameof(googleAnalyticsService));
            // Microsoft keeps event names as given and gets camelCase property names; Google gets
            // snake_case for both.
            _providers = new List<TelemetryProvider>()
            {
                new TelemetryProvider()
                {
                    EventCallback = _microsoftAnalyticsService.LogEvent,
                    EventNames = new DefaultNamingStrategy(),
                    PropertyNames = new CamelCaseNamingStrategy()
                },
                new TelemetryProvider()
                {
                    EventCallback = _googleAnalyticsService.LogEvent,
                    EventNames = new SnakeCaseNamingStrategy(),
                    PropertyNames = new SnakeCaseNamingStrategy()
                }
            };
        }

        public void Log(TelemetryLevel logLevel, string message, Exception exception)
        {
            Logger.Log(logLevel, message, exception);
        }

        public void Log(TelemetryLevel logLevel, string message, params object[] ps)
        {
            Logger.Log(logLevel, message, ps);
        }

        public void TrackEvent(TelemetryEvent evt)
        {
            if (evt == null) throw new ArgumentNullException(nameof(evt));

            var eventName = evt.GetEventName();
            var rawProperties = new Dictionary<string, object>();

            // Reflection picks up all public properties, inherited ones too, keyed by their C#
            // names.
            foreach (var propertyInfo in evt.GetType().GetProperties())
            {
                rawProperties[propertyInfo.Name] = propertyInfo.GetValue(evt);
            }

            foreach (var provider in _providers)
            {
                // A provider with no strategy falls back to the default strategy, which leaves
                // names unchanged.
                var eventNames = provider.EventNames ?? new DefaultNamingStrategy();
                var propertyNames = provider.PropertyNames ?? new DefaultNamingStrategy();
                string modifiedEventName = eventNames.GetPropertyName(eventName, false);
                // For example, a TotalMs property of 1234 becomes totalMs="1234" for Microsoft and
                // total_ms="1234" for Google; two properties that map to the same name make
                // ToDictionary throw.
                var modifiedProperties = rawProperties.ToDictionary(x => propertyNames.GetPropertyName(x.Key, false),
                    x => Convert.ToString(x.Value, CultureInfo.InvariantCulture));

                provider.EventCallback?.Invoke(modifiedEventName, modifiedProperties);
            }
        }

        public void TrackEvent(string eventName, IDictionary<string, object> properties = null)
        {
            // A null property map is passed on as null rather than empty, and names are not
            // rewritten.
            var dic = properties?.ToDictionary(x => x.Key, x => Convert.ToString(x.Value, CultureInfo.InvariantCulture));

            _microsoftAnalyticsService.LogEvent(eventName, dic);
            _googleAnalyticsService.LogEvent(eventName, dic);
        }

        public void TrackEvent(string eventName, Exception exception)
        {
            var properties = new Dictionary<string, object>();
            AddExceptionProperties(properties, exception);
            TrackEvent(eventName, properties);
        }

        /// <summary>
        /// Only the Microsoft service receives errors; values are turned into strings with the
        /// invariant culture.
        /// </summary>
        public void TrackError(Exception exception, IDictionary<string, object> properties = null)
        {
            _microsoftAnalyticsService.LogError(exception, properties?.ToDictionary(x => x.Key, x => Convert.ToString(x.Value, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// A null exception still writes all three keys, each with a null value, and overwrites any
        /// existing entries.
        /// </summary>
        public void AddExceptionProperties(IDictionary<string, object> properties, Exception exception)
        {
            if (properties == null) throw new ArgumentNullException(nameof(properties));

            properties["exceptionType"] = exception?.GetType().FullName;
            properties["exceptionMessage"] = exception?.Message;
            properties["exceptionStackTrace"] = exception?.StackTrace;
        }

        private ILogger GetLogger()
        {
            try
            {
                // UWP has its own settings atop of cross-platform config
                if (DeviceInfo.Platform != DevicePlatform.UWP)
                {
                    // Adds a file target covering Trace through Fatal before the logger is
                    // obtained; log files are not held open between writes.
                    LogManagerFactory.DefaultConfiguration.AddTarget(LogLevel.Trace, LogLevel.Fatal, new StreamingFileTarget() { KeepLogFilesOpenForWrite = false });
                }
            }
            catch (Exception e)
            {
                // A setup failure goes to analytics rather than to the logger being built, and a
                // logger is still returned without the file target.
                TrackError(e);
            }

            return LogManagerFactory.DefaultLogManager.GetLogger<TelemetryService>();
        }
    }
}
