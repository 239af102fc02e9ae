using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Metric (unit) text beside a value: small, grey and right-aligned.
    /// </summary>
    public class MetricDefaults : TextElementDefaults
    {
        public override double FontSize => 12;

        public override ElementColor TextColor => ElementColor.Gray;

        public override ElementAlignment HorizontalTextAlignment => ElementAlignment.Right;
    }
}
