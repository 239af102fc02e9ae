/*
 * Overrides the shared caption defaults for header items with gray, left-aligned text that is
 * truncated at the tail.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem;
using NorneDex.Native.Application.Constants;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem
{
    public class CaptionDefaults : ConfigDefaults.CaptionDefaults
    {
        /// <summary>
        /// Unlike the other caption defaults, the size is not a literal but comes from GlobalVars,
        /// so it follows whatever value that member holds.
        /// </summary>
        public override double FontSize => GlobalVars.HeaderItemCaptionFontSize;

        public override ElementColor TextColor => ElementColor.Gray;

        public override ElementAlignment HorizontalAlignment => ElementAlignment.Left;

        public override ElementAlignment HorizontalTextAlignment => ElementAlignment.Left;

        public override ElementLineBreakMode LineBreakMode => ElementLineBreakMode.TailTruncation;
    }
}
