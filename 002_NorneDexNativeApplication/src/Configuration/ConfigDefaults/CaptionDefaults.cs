namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Caption of an element; the element types change single values in their own CaptionDefaults.
    /// </summary>
    public class CaptionDefaults : TextElementDefaults
    {
        public override double FontSize => 16;
    }
}
