namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    /// Whether a detail column can be edited.
    /// </summary>
    public enum ColumnPermissions
    {
        View,
        ReadWrite
    }
}
