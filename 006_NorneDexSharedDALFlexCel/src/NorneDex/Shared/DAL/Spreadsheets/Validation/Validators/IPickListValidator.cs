namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts only the values of a list.
    /// </summary>
    public interface IPickListValidator : IValidator
    {
    }
}
