namespace NorneDex.Shared.DAL.Spreadsheets.Validation
{
    /// <summary>
    /// Tells whether a cell accepts a value.
    /// </summary>
    public interface IValidator
    {
        bool Validate(object value);
    }
}
