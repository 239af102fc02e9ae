namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the saved calculations of an app have changed.
    /// </summary>
    public class CalculationsChangedMessage
    {
    }
}
