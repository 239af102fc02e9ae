namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Vertical alignment as written in the "…vertalign" settings.
    /// </summary>
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom
    }
}
