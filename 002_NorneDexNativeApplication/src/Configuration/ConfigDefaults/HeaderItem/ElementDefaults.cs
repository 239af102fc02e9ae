/*
 * Passes the given caption defaults to ElementWithCaptionDefaults; the parameter takes the base
 * CaptionDefaults, so any subclass fits.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem
{
    public class ElementDefaults : ElementWithCaptionDefaults
    {
        public ElementDefaults(ConfigDefaults.CaptionDefaults caption)
            : base(caption)
        {
        }
    }
}
