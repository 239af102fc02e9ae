/*
 * Overrides the shared caption defaults for chart elements with font size 16 and centers both the
 * caption's placement and its text; everything else comes from the base.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement;
using NorneDex.Native.Application.Constants;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement
{
    public class CaptionDefaults : ConfigDefaults.CaptionDefaults
    {
        public override double FontSize => 16;
        public override ElementAlignment HorizontalAlignment => ElementAlignment.Center;
        public override ElementAlignment HorizontalTextAlignment => ElementAlignment.Center;
    }
}
