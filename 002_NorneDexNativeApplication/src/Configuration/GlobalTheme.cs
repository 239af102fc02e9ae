/*
 * Holds mutable static theme values that start at the initializers below. The auto-properties
 * raise no change event, so a reader sees a new value only by reading it again, as the output
 * field ValueDefaults.TextColor does.
 */
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration
{
    /// <summary>
    /// App-wide colours and sizes. The root page sets them at start; style defaults read them on each
    /// access.
    /// </summary>
    public static class GlobalTheme
    {
        public static ElementColor MainHeaderBackgroundColor { get; set; } = ElementColor.FromHex("#384042");

        public static ElementColor MainHeaderTextColor { get; set; } = ElementColor.White;

        public static ElementColor OutputFieldBackgroundColor { get; set; } = ElementColor.FromHex("#B2C900");

        /// <summary>
        /// Default text colour of output field values, paired with OutputFieldBackgroundColor
        /// above; changing one without the other can change contrast.
        /// </summary>
        public static ElementColor OutputFieldTextColor { get; set; } = ElementColor.White;

        public static ElementColor ChartItemTextColor { get; set; } = ElementColor.White;

        public static ElementColor CalculatorNumberTextColor { get; set; } = ElementColor.White;

        public static double CalculatorKeyboardColumnSpacing { get; set; } = 1;

        public static double VisualQueryButtonFontSize { get; set; } = 24;

        public static double VisualQueryTextFontSize { get; set; } = 26;
    }
}
