namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts times of day in an interval.
    /// </summary>
    public interface ITimeValidator : IValidator
    {
    }
}
