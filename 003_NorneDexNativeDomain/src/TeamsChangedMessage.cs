namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The user's teams have changed.
    /// </summary>
    public class TeamsChangedMessage
    {
    }
}
