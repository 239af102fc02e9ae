namespace NorneDex.Shared.DAL.Configuration.Model.App
{
    /// <summary>
    /// How the page tabs share the width of the tab bar.
    /// </summary>
    public enum FillStackLayoutMode
    {
        MinWidth,
        MaxWidth
    }
}
