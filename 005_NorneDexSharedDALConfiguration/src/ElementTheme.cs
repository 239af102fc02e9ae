namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Colour theme of lists and dashboards.
    /// </summary>
    public enum ElementTheme
    {
        Light,
        Dark
    }
}
