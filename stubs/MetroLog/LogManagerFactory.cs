// Stands in for MetroLog's LogManagerFactory, LoggingConfiguration, log manager and ILogger: each
// log entry goes to every target whose level range holds its level.
using System;
using System.Collections.Generic;
using MetroLog.Targets;

namespace MetroLog
{
    public static class LogManagerFactory
    {
        public static LoggingConfiguration DefaultConfiguration { get; } = new LoggingConfiguration();

        public static LogManager DefaultLogManager { get; } = new LogManager(DefaultConfiguration);
    }

    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public class LoggingConfiguration
    {
        private readonly List<(LogLevel Min, LogLevel Max, Target Target)> _bindings = new List<(LogLevel, LogLevel, Target)>();

        public void AddTarget(LogLevel min, LogLevel max, Target target)
        {
            lock (_bindings)
            {
                _bindings.Add((min, max, target));
            }
        }

        internal void Write(LogLevel level, string loggerName, string message, Exception exception)
        {
            lock (_bindings)
            {
                foreach (var binding in _bindings)
                {
                    if (level >= binding.Min && level <= binding.Max)
                    {
                        binding.Target.Write(DateTime.Now, level, loggerName, message, exception);
                    }
                }
            }
        }
    }

    public class LogManager
    {
        private readonly LoggingConfiguration _configuration;

        internal LogManager(LoggingConfiguration configuration)
        {
            _configuration = configuration;
        }

        public ILogger GetLogger<T>()
        {
            return new Logger(typeof(T).Name, _configuration);
        }
    }

    public interface ILogger
    {
        void Log(LogLevel logLevel, string message, Exception ex);

        void Log(LogLevel logLevel, string message, params object[] ps);
    }

    internal class Logger : ILogger
    {
        private readonly string _name;
        private readonly LoggingConfiguration _configuration;

        public Logger(string name, LoggingConfiguration configuration)
        {
            _name = name;
            _configuration = configuration;
        }

        public void Log(LogLevel logLevel, string message, Exception ex)
        {
            _configuration.Write(logLevel, _name, message, ex);
        }

        /// <summary>
        /// The message is a composite format string when values are given.
        /// </summary>
        public void Log(LogLevel logLevel, string message, params object[] ps)
        {
            _configuration.Write(logLevel, _name, ps != null && ps.Length > 0 ? string.Format(message, ps) : message, null);
        }
    }
}
