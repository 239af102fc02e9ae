namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts cell contents of type TData whose measure, of type TIntervalData, lies in an
    /// interval.
    /// </summary>
    public interface ICellContentIntervalValidator<TData, TIntervalData> : IValidator
    {
    }
}
