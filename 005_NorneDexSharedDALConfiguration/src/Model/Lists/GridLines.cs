namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    /// Which lines a grid list draws between its cells.
    /// </summary>
    public enum GridLines
    {
        None,
        Horizontal,
        Vertical,
        Both
    }
}
