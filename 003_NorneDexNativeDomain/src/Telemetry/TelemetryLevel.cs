namespace NorneDex.Native.Domain.Telemetry
{
    /// <summary>
    /// How important a log entry is.
    /// </summary>
    public enum TelemetryLevel
    {
        Verbose,
        Debug,
        Info,
        Warning,
        Error,
        Profile,
    }
}
