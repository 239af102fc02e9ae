namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// Horizontal alignment as written in the "…horzalign" settings.
    /// </summary>
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }
}
