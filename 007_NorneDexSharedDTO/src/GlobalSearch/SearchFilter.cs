namespace NorneDex.Shared.DTO.GlobalSearch
{
    /// <summary>
    /// Narrows a global search. It is sent by name in the query.
    /// </summary>
    public enum SearchFilter
    {
        All,
        None,
        DefaultRegion,
    }
}
