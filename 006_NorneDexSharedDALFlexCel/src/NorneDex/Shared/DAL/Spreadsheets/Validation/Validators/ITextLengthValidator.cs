namespace NorneDex.Shared.DAL.Spreadsheets.Validation.Validators
{
    /// <summary>
    /// A validator that accepts texts whose length lies in an interval.
    /// </summary>
    public interface ITextLengthValidator : IValidator
    {
    }
}
