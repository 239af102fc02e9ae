namespace NorneDex.Native.Application.ViewModels.Lists
{
    /// <summary>
    /// What a list element shows: its rows or its dashboard.
    /// </summary>
    public enum ListViewType
    {
        Content,
        Dashboard,

        /// <summary>
        /// The name the list views use for the rows.
        /// </summary>
        List = Content
    }
}
