using System;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Defaults of an element that shows a caption.
    /// </summary>
    public class ElementWithCaptionDefaults : BaseElementDefaults
    {
        public CaptionDefaults Caption { get; }

        public ElementWithCaptionDefaults(CaptionDefaults caption)
        {
            Caption = caption ?? throw new ArgumentNullException(nameof(caption));
        }
    }
}
