namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Unit of an ElementLength.
    /// </summary>
    public enum ElementUnitType
    {
        Auto,
        /// <summary>
        /// A fixed size in device units.
        /// </summary>
        Absolute,
        /// <summary>
        /// The name the page header uses for Absolute; both are the same unit.
        /// </summary>
        Pixel = Absolute,
        /// <summary>
        /// Hundredths of the reference size.
        /// </summary>
        Percent,
        /// <summary>
        /// Shares of the space left over.
        /// </summary>
        Star,
        /// <summary>
        /// As large as the content, without scrolling.
        /// </summary>
        Unlimited
    }
}
