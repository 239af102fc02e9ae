namespace NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList
{
    /// <summary>
    /// Defaults of the grid, card, simple and map lists.
    /// </summary>
    public class ElementDefaults : List.ElementDefaults
    {
    }
}
