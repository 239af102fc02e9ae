// Stands in for MetroLog.Targets' Target and StreamingFileTarget: one log file a day in the folder
// "MetroLogs" under PathUnderAppData, the stand-in device's data folder (NORNEDEX_DATA_DIR, else
// "NorneDex" under the user's local application data).
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MetroLog.Targets
{
    public abstract class Target
    {
        internal abstract void Write(DateTime time, LogLevel level, string loggerName, string message, Exception exception);
    }

    public class StreamingFileTarget : Target
    {
        private static readonly object Gate = new object();

        /// <summary>
        /// Accepted as set; each write opens the file, appends and closes it again.
        /// </summary>
        public bool KeepLogFilesOpenForWrite { get; set; }

        public string PathUnderAppData => StandIns.StandInDataFolder.Root;

        internal override void Write(DateTime time, LogLevel level, string loggerName, string message, Exception exception)
        {
            string folder = Path.Combine(PathUnderAppData, "MetroLogs");
            string line = string.Join("|",
                time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                level.ToString().ToUpperInvariant(),
                Thread.CurrentThread.ManagedThreadId.ToString(CultureInfo.InvariantCulture),
                loggerName,
                message);
            if (exception != null)
            {
                line += " --> " + exception;
            }

            lock (Gate)
            {
                Directory.CreateDirectory(folder);
                File.AppendAllText(Path.Combine(folder, "Log - " + time.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".log"), line + Environment.NewLine);
            }
        }
    }
}
