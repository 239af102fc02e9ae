namespace NorneDex.Shared.DAL.Spreadsheets.Validation
{
    /// <summary>
    /// What a cell accepts and how a wrong value is reported, as the sheet's data validation says.
    /// </summary>
    public class ValidationModel
    {
        public ValidationModelStyles Style { get; set; }

        /// <summary>
        /// Shown while the cell is edited, or null.
        /// </summary>
        public ValidationModelMessage InfoMessage { get; set; }

        /// <summary>
        /// Shown for a value the validator rejects, or null.
        /// </summary>
        public ValidationModelMessage ErrorMessage { get; set; }

        public IValidator Validator { get; set; }
    }
}
