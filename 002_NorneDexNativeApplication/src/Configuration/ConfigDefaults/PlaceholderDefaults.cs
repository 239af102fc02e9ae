namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Placeholder elements take the base element look.
    /// </summary>
    public class PlaceholderDefaults : BaseElementDefaults
    {
    }
}
