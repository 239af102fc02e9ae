namespace NorneDex.Native.Application.Configuration.ConfigDefaults.List
{
    /// <summary>
    /// Defaults of every list element.
    /// </summary>
    public class ElementDefaults : BaseElementDefaults
    {
    }
}
