namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    /// Direction of a list or column sort.
    /// </summary>
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}
