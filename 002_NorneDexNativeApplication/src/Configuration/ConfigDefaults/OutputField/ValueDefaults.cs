using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.OutputField
{
    /// <summary>
    /// The value of an output field: large, right-aligned, in the theme's output field text colour.
    /// </summary>
    public class ValueDefaults : TextElementDefaults
    {
        public override double FontSize => 28;

        /// <summary>
        /// Read on each access, so it reflects GlobalTheme at the time it is read.
        /// </summary>
        public override ElementColor TextColor => GlobalTheme.OutputFieldTextColor;

        public override ElementAlignment HorizontalTextAlignment => ElementAlignment.Right;

        public ValueDefaults()
        {
        }
    }
}
