namespace NorneDex.Native.Application.Messages
{
    /// <summary>
    /// Message sent to subscribers, that the lists should reload their data.
    /// </summary>
    public class ReloadListDataMessage
    {
    }
}
