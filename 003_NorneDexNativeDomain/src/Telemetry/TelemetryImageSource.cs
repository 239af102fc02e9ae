namespace NorneDex.Native.Domain.Telemetry
{
    /// <summary>
    /// Where an uploaded image came from.
    /// </summary>
    public enum TelemetryImageSource
    {
        Camera,
        Picker,
    }
}
