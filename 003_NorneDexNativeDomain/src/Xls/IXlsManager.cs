/*
 * Declares the spreadsheet operations an open app relies on: loading a workbook from a stream,
 * reading and writing cells either by sheet, row and column index or by ExcelCoordinates, turning
 * numeric cell values into dates, parsing addresses and ranges, recalculating, saving and
 * exporting to Excel or PDF files. FFileLoaded tells whether a workbook is loaded, while
 * HasChanges can be set by callers as well as read. GetAddressCoordinate reports whether the
 * address parsed through its out flag, so its coordinates are only meaningful when that flag is
 * true.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.Xls
{
    /// <summary>
    /// The spreadsheet of an open app: opening, reading and writing cells, recalculation and export.
    /// </summary>
    public interface IXlsManager
    {
        bool FFileLoaded { get; }

        bool HasChanges { get; set; }

        IWorkbook Workbook { get; }

        object GetCellValueResolved(XlsCell cell);

        string GetCellText(XlsCell cell);

        DateTime ConvertToDateTime(double value);

        /// <summary>
        /// The nullable overload lets a caller pass a missing number and get a null date instead.
        /// </summary>
        DateTime? ConvertToDateTime(double? value);

        XlsRange ParseRange(string address);

        void SetCellValue(int aSheetIndex, int aRowIndex, int aColumnIndex, object aObjectValue);

        void SetCellValue(ExcelCoordinates aCoordinates, object aObjectValue);

        void SetActiveSheetByName(string aSheetName);

        object GetCellValue(int aSheetIndex, int aRowIndex, int aColumnIndex);

        object GetCellValue(ExcelCoordinates aCoordinates);

        string GetCellValueAsString(ExcelCoordinates aCoordinates);

        string GetCellValueAsStringNative(int aSheetIndex, int aRowIndex, int aColumnIndex);

        string GetCellValueAsStringNative(ExcelCoordinates aCoordinates);

        string GetFromCellStringValue(string rawValue);

        ExcelCoordinates GetAddressCoordinate(string aAddress, out bool outSuccess);

        Task<string> OpenFromStreamAsync(Stream aStream);

        Task<string> SaveFileToStream(string aFileName, MemoryStream stream);

        Task RecalcAsync(CancellationToken cancellationToken = default);

        Task<IFile> ExportExcelAsync(AppPublic app);

        Task<IFile> ExportPdfAsync(AppPublic app, string sheetName, string fileName = null);

        bool ContainsFromCell(string rawValue);
    }
}
