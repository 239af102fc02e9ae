namespace NorneDex.Native.Domain
{
    /// <summary>
    /// What the operating system offers.
    /// </summary>
    public interface ISystemService
    {
        bool SupportsAppLinks { get; }

        string CurrentRegion { get; }
    }
}
