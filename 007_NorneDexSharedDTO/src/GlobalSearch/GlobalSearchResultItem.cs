namespace NorneDex.Shared.DTO.GlobalSearch
{
    /// <summary>
    /// One hit of a global search.
    /// </summary>
    public class GlobalSearchResultItem
    {
    }
}
