namespace NorneDex.Shared.DAL.Configuration
{
    /// <summary>
    /// How text that does not fit on one line is shown.
    /// </summary>
    public enum ElementLineBreakMode
    {
        WordWrap,
        TailTruncation
    }
}
