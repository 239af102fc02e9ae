/*
 * Overrides the shared caption defaults for action buttons: font size 28, centered text and the
 * theme's output-field text color; other properties keep the base values.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults.ActionButton;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.ActionButton
{
    public class CaptionDefaults : ConfigDefaults.CaptionDefaults
    {
        public override double FontSize => 28;

        public override ElementColor TextColor => GlobalTheme.OutputFieldTextColor;

        public override ElementAlignment HorizontalTextAlignment => ElementAlignment.Center;
    }
}
