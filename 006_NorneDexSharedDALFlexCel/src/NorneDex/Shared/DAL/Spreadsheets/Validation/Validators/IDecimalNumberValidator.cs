namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts numbers in an interval.
    /// </summary>
    public interface IDecimalNumberValidator : IValidator
    {
    }
}
