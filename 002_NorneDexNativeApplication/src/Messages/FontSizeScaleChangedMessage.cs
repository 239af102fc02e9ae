namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the system font size scale has changed.
    /// </summary>
    public class FontSizeScaleChangedMessage
    {
    }
}
