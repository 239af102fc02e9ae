/*
 * Changes only the line break mode of the shared caption defaults, truncating checkbox captions at
 * the tail; all other values are inherited.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults.CheckBox;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.CheckBox
{
    public class CaptionDefaults : ConfigDefaults.CaptionDefaults
    {
        public override ElementLineBreakMode LineBreakMode => ElementLineBreakMode.TailTruncation;
    }
}
