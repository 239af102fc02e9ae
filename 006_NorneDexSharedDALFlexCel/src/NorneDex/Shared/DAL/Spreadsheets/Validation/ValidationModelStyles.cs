namespace NorneDex.Shared.DAL.Spreadsheets.Validation
{
    /// <summary>
    /// How a rejected value is reported: Stop refuses it, Warning and Information let the user keep it.
    /// </summary>
    public enum ValidationModelStyles
    {
        None,
        Information,
        Stop,
        Warning
    }
}
