namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts dates with times in an interval.
    /// </summary>
    public interface IDateTimeValidator : IValidator
    {
    }
}
