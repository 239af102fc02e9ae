namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists
{
    /// <summary>
    /// What to do when id values match several rows.
    /// </summary>
    public enum ListAdapterMultiMatchBehavior
    {
        RaiseError,
        TakeFirstMatch,
        ThrowException = RaiseError
    }
}
