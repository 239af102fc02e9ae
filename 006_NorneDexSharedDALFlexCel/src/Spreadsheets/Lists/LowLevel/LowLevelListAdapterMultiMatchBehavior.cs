namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists.LowLevel
{
    /// <summary>
    /// What to do when id values match several rows.
    /// </summary>
    public enum LowLevelListAdapterMultiMatchBehavior
    {
        RaiseError,
        TakeFirstMatch
    }
}
