namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts whole numbers in an interval.
    /// </summary>
    public interface IWholeNumberValidator : IValidator
    {
    }
}
