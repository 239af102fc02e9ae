namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    /// How the values of a column compare when sorted.
    /// </summary>
    public enum ColumnSortType
    {
        NumberOrText,
        DateTime
    }
}
