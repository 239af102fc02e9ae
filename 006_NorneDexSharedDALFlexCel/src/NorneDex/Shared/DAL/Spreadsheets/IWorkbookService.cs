using NorneDex.Shared.DAL.Spreadsheets.Validation;

namespace NorneDex.Shared.DAL.Spreadsheets
{
    /// <summary>
    /// Reads what goes beyond a single workbook call.
    /// </summary>
    public interface IWorkbookService
    {
        /// <summary>
        /// The data validation of a cell, or null when it accepts any value.
        /// </summary>
        ValidationModel GetValidationModel(SheetCell cell, IWorkbook spreadsheet);
    }
}
