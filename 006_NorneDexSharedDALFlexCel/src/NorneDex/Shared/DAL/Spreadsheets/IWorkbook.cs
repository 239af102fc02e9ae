using System;
using System.IO;
using System.Threading.Tasks;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Shared.DAL.Spreadsheets
{
    /// <summary>
    /// A workbook of an app: its cells by zero-based sheet, column and row, their values and texts, recalculation
    /// and saving.
    /// </summary>
    public interface IWorkbook
    {
        /// <summary>
        /// The sheet that addresses without a sheet name refer to.
        /// </summary>
        int ActiveSheet { get; }

        int SheetCount { get; }

        /// <summary>
        /// Reads an address of one cell, such as "B3", "Sheet1!B3" or a one-cell name. Throws an ArgumentException
        /// for anything else.
        /// </summary>
        SheetCell ParseCell(string address, string defaultSheetName = null);

        bool TryParseCell(string address, out SheetCell cell, string defaultSheetName = null);

        /// <summary>
        /// Reads an address of a block of cells or a name. Throws an ArgumentException when it is neither.
        /// </summary>
        SheetRange ParseRange(string address, string defaultSheetName = null);

        bool TryParseRange(string address, out SheetRange range, string defaultSheetName = null);

        /// <summary>
        /// The address of a cell with its sheet, such as "Sheet1!B3".
        /// </summary>
        string GetAddress(SheetCell cell);

        int GetSheetIndex(string sheetName);

        /// <summary>
        /// The block from A1 to the last used column and row of a sheet.
        /// </summary>
        SheetRange CalculateSheetBounds(int sheet);

        /// <summary>
        /// The value of a cell: null, a double, a string or a bool; a formula cell gives its last calculated result.
        /// </summary>
        object GetCellValue(SheetCell cell);

        void SetCellValue(SheetCell cell, object value);

        /// <summary>
        /// The text the cell shows with its format.
        /// </summary>
        string GetCellText(SheetCell cell);

        /// <summary>
        /// Writes text as typed into the cell, so that numbers and dates become values.
        /// </summary>
        void SetCellText(SheetCell cell, string text);

        bool GetCellFormatIsPercent(SheetCell cell);

        ElementColor? GetCellBackgroundColor(SheetCell cell);

        string GetCellComment(SheetCell cell);

        /// <summary>
        /// Inserts times copies of a block at location, moving the cells below down.
        /// </summary>
        void InsertRange(SheetRange copyFromRange, SheetCell location, int times);

        /// <summary>
        /// Deletes a block, moving the cells below up.
        /// </summary>
        void DeleteRange(SheetRange range);

        /// <summary>
        /// True when the cell holds a formula.
        /// </summary>
        bool IsCellCalculated(SheetCell cell);

        /// <summary>
        /// The text the cell's format shows for a value.
        /// </summary>
        string FormatCellText(SheetCell cell, object value);

        /// <summary>
        /// Reads text as typed into the cell, without writing it.
        /// </summary>
        object ParseCellText(SheetCell cell, string text);

        DateTime ConvertToDateTime(double value);

        double ConvertFromDateTime(DateTime value);

        DateTime? ConvertToDateTime(double? value);

        double? ConvertFromDateTime(DateTime? value);

        /// <summary>
        /// A double, or a string holding a number in the invariant culture, as a double; anything else gives null.
        /// </summary>
        double? TryConvertToDouble(object value);

        Task RecalculateAsync(bool forced = false);

        Task RecalculateAsync(SheetCell cell, bool forced = false);

        /// <summary>
        /// Recalculates and writes the workbook as xlsx.
        /// </summary>
        Task SaveAsync(Stream stream);

        /// <summary>
        /// Puts an image over a block, in place of the element's earlier one.
        /// </summary>
        void ReplaceImage(string elementId, SheetRange range, Stream image);

        void RemoveImage(string elementId, SheetRange range);
    }
}
