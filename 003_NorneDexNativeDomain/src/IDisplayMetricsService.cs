namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Interface for getting display metrics such as font size scale.
    /// </summary>
    public interface IDisplayMetricsService
    {
        /// <summary>
        /// Gets the user's font size scale.
        /// </summary>
        double FontSizeScale { get; }

        /// <summary>
        /// Gets whether this platform supports changing the font size or not.
        /// </summary>
        bool SupportsFontSizeScaleChanges { get; }

        /// <summary>
        /// Scales the given font size value with the user's preferred setting.
        /// </summary>
        /// <param name="value">Value to scale.</param>
        /// <returns>Scaled value.</returns>
        int ScaleFontSize(double value);
    }
}
