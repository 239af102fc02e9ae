/*
 * Adapts a FlexCel XlsFile to the IWorkbook interface, turning the interface's zero-based sheet,
 * row and column numbers into the library's one-based ones on every call. Values, text, formats,
 * comments, tables and protection are read and written directly on the wrapped file. Calls that
 * the library applies to its own active sheet are wrapped in XlsSheetSwitch, which selects the
 * target sheet and restores the previous one on dispose. Formula tokens drive the dependency,
 * function and volatility queries. Recalculation runs through ThreadHelper, and SaveAsync
 * recalculates before writing xlsx.
 */
using FlexCel.Core;
using FlexCel.Render;
using FlexCel.XlsAdapter;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.ImageManager;
using NorneDex.Shared.DAL.FlexCel.Utils;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Validation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets
{
    /// <summary>
    /// Public members take zero-based indexes. Validate checks every sheet argument against
    /// SheetCount, while row and column values go to the library unchecked.
    /// </summary>
    public class XlsFileWorkbook : IWorkbook
    {
        /// <summary>
        /// IsCellVolatile compares these names exactly against the names that
        /// GetEvaluationFunctions returns for a formula.
        /// </summary>
        static readonly string[] VolatileFunctions = { "RAND", "RANDBETWEEN", "NOW", "TODAY" };

        /// <summary>
        /// Holds the same wrapped file; ReplaceImage and RemoveImage reach images through it by a
        /// name built from the element id.
        /// </summary>
        private readonly XlsImageManager _xlsImageManager;

        /// <summary>
        /// The wrapped library file; most members cast it to ExcelFile to reach the calls they use.
        /// </summary>
        public XlsFile Xls { get; }

        public XlsFileWorkbook(XlsFile xls)
        {
            // Throws on null before anything else reads the file.
            Xls = xls ?? throw new ArgumentNullException(nameof(xls));
            // Starts from the file's own active sheet, made zero-based; after this the wrapper
            // tracks its ActiveSheet separately from the file's.
            ActiveSheet = FromXlsFileCoord(((ExcelFile)Xls).ActiveSheet);
            _xlsImageManager = new XlsImageManager(Xls);
        }

        /// <summary>
        /// Zero-based sheet that ParseRange uses when the address names no sheet and no default is
        /// given; only SetActiveSheet changes it.
        /// </summary>
        public int ActiveSheet { get; private set; }

        public int SheetCount => ((ExcelFile)Xls).SheetCount;

        /// <summary>
        /// Resolves through ParseRange, so sheet prefixes and named ranges work, then requires the
        /// result to be exactly one cell; every failure surfaces as ArgumentException on address,
        /// with the original error kept as the inner exception.
        /// </summary>
        public virtual SheetCell ParseCell(string address, string defaultSheetName = null)
        {
            if (address == null) throw new ArgumentNullException(nameof(address));
            SheetRange range;
            try
            {
                range = ParseRange(address, defaultSheetName);
            }
            catch (Exception ex)
            {
                throw new ArgumentException(ex.Message, nameof(address), ex);
            }
            if (!range.IsCell) throw new ArgumentException("Reference references a range rather than a single cell", nameof(address));
            return range.Location;
        }

        /// <summary>
        /// Any exception, including the one for a null address, becomes false with a default cell.
        /// </summary>
        public bool TryParseCell(string address, out SheetCell cell, string defaultSheetName = null)
        {
            try
            {
                cell = ParseCell(address, defaultSheetName);
                return true;
            }
            catch
            {
                cell = default;
                return false;
            }
        }

        /// <summary>
        /// Splits off an optional sheet prefix, picks the sheet (prefix first, then
        /// defaultSheetName, then ActiveSheet), and reads the local part first as an A1-style range
        /// and otherwise as a defined name. Example: "Data!B2:D5" gives the Data sheet, column 1,
        /// row 1, width 3, height 4.
        /// </summary>
        public virtual SheetRange ParseRange(string address, string defaultSheetName = null)
        {
            if (address == null) throw new ArgumentNullException(nameof(address));

            TXlsCellRange area;
            // One-based fallback sheet, used when neither the address nor defaultSheetName names a
            // sheet.
            int xlsSheet = ToXlsFileCoord(ActiveSheet);
            if (!TCellAddress.TryParseSheet(address, out string sheetName, out string local))
                throw new ArgumentException("Sheet could not be parsed from reference", nameof(address));
            if (string.IsNullOrEmpty(sheetName))
                sheetName = defaultSheetName; // only use default sheet name if no sheet given in address
            if (!string.IsNullOrEmpty(sheetName))
            {
                try
                {
                    // A failed lookup is rethrown below as ArgumentException carrying the library
                    // message.
                    xlsSheet = ((ExcelFile)Xls).GetSheetIndex(sheetName, true);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException("Illegal sheet encountered: " + ex.Message, nameof(address));
                }
                address = local;
            }

            try
            {
                try
                {
                    // First try the local part as a plain cell or range reference.
                    area = new TXlsCellRange(local);
                }
                catch
                {
                    // not a valid range - try namedRanges:
                    int namedRange = ((ExcelFile)Xls).FindNamedRange(local, xlsSheet);
                    // An index below 1 means no match, so a sheet-scoped name wins over a
                    // workbook-level name with the same text.
                    if (namedRange < 1)
                    {
                        // not found on current sheet - try workbook namespace
                        namedRange = ((ExcelFile)Xls).FindNamedRange(local, 0);
                    }

                    if (namedRange < 1)
                    {
                        throw new Exception("Named range not found: " + local);
                    }
                    TXlsNamedRange r = ((ExcelFile)Xls).GetNamedRange(namedRange);
                    // A named range carries its own sheet, which replaces the sheet chosen from
                    // the prefix or default.
                    xlsSheet = r.SheetIndex;
                    area = r;
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Illegal reference: " + ex.Message, nameof(address));
            }

            // Converts the one-based top-left corner back to zero-based; ColCount and RowCount
            // become width and height unchanged.
            return new SheetRange(new SheetCell(FromXlsFileCoord(xlsSheet), FromXlsFileCoord(area.Left), FromXlsFileCoord(area.Top)), area.ColCount, area.RowCount);
        }

        /// <summary>
        /// As with TryParseCell, any exception becomes false with a default range.
        /// </summary>
        public bool TryParseRange(string address, out SheetRange range, string defaultSheetName = null)
        {
            try
            {
                range = ParseRange(address, defaultSheetName);
                return true;
            }
            catch
            {
                range = default;
                return false;
            }
        }

        /// <summary>
        /// Both absolute flags are false, so the text has no dollar signs; for example row 4,
        /// column 2 on the first sheet becomes C5 with that sheet's name.
        /// </summary>
        public string GetAddress(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            var address = new TCellAddress(((ExcelFile)Xls).GetSheetName(ToXlsFileCoord(cell.Sheet)), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), false, false);
            return address.CellRef;
        }

        /// <summary>
        /// The top-left corner carries the sheet name. The bottom-right corner is the location plus
        /// height and width minus one, with no sheet, and the two are joined by the library's range
        /// separator token. Example: column 0, row 0, width 2, height 3 gives corners A1 and B3.
        /// </summary>
        public string GetAddress(SheetRange range)
        {
            Validate(range, nameof(range));
            var area = new TCellAddressRange(
                new TCellAddress(((ExcelFile)Xls).GetSheetName(ToXlsFileCoord(range.Location.Sheet)), ToXlsFileCoord(range.Location.Row), ToXlsFileCoord(range.Location.Column), false, false),
                new TCellAddress(ToXlsFileCoord(range.Location.Row + range.Height - 1), ToXlsFileCoord(range.Location.Column + range.Width - 1))
            );
            return area.TopLeft.CellRef + TFormulaMessages.TokenString(TFormulaToken.fmRangeSep) + area.BottomRight.CellRef;
        }

        /// <summary>
        /// An empty file is set up with one sheet instead of getting one appended. Either way the
        /// new sheet is last, so its zero-based index is SheetCount minus 1.
        /// </summary>
        public int AddSheet()
        {
            if (((ExcelFile)Xls).SheetCount < 1) ((ExcelFile)Xls).NewFile(1);
            else ((ExcelFile)Xls).AddSheet();
            return ((ExcelFile)Xls).SheetCount - 1;
        }

        /// <summary>
        /// Changes only the wrapper's default sheet for ParseRange; the wrapped file's active sheet
        /// is left as it is.
        /// </summary>
        public virtual void SetActiveSheet(int sheet)
        {
            Validate(sheet, nameof(sheet));
            ActiveSheet = sheet;
        }

        /// <summary>
        /// An unknown name throws from GetSheetIndex before the active sheet changes.
        /// </summary>
        public void SetActiveSheet(string sheetName)
        {
            if (sheetName == null) throw new ArgumentNullException(nameof(sheetName));
            var sheet = GetSheetIndex(sheetName);
            SetActiveSheet(sheet);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when TryGetSheetIndex finds no sheet of that name.
        /// </summary>
        public virtual int GetSheetIndex(string sheetName)
        {
            if (sheetName == null) throw new ArgumentNullException(nameof(sheetName));
            if (!TryGetSheetIndex(sheetName, out int sheet)) throw new ArgumentOutOfRangeException(nameof(sheetName));
            return sheet;
        }

        public virtual bool TryGetSheetIndex(string sheetName, out int sheet)
        {
            if (sheetName == null) throw new ArgumentNullException(nameof(sheetName));
            // With false, the lookup reports a missing sheet as a result below 1 instead of
            // throwing; that case maps to -1 and false.
            int xlsSheet = ((ExcelFile)Xls).GetSheetIndex(sheetName, false);
            if (xlsSheet < 1)
            {
                sheet = -1;
                return false;
            }
            sheet = FromXlsFileCoord(xlsSheet);
            return true;
        }

        public string GetSheetName(int sheet)
        {
            Validate(sheet, nameof(sheet));
            return ((ExcelFile)Xls).GetSheetName(ToXlsFileCoord(sheet));
        }

        /// <summary>
        /// Assigning SheetName renames the file's active sheet, so the switch makes the target
        /// sheet active for the assignment only.
        /// </summary>
        public void SetSheetName(int sheet, string sheetName)
        {
            Validate(sheet, nameof(sheet));
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(sheet)))
            {
                ((ExcelFile)Xls).SheetName = sheetName;
            }
        }

        /// <summary>
        /// Bounds start at column 0, row 0. The column count is taken with false as the library
        /// flag, the same value GetColumnCount passes when dataOnly is true.
        /// </summary>
        public SheetRange CalculateSheetBounds(int sheet)
        {
            Validate(sheet, nameof(sheet));
            return new SheetRange(new SheetCell(sheet, 0, 0), ((ExcelFile)Xls).GetColCount(ToXlsFileCoord(sheet), false), ((ExcelFile)Xls).GetRowCount(ToXlsFileCoord(sheet)));
        }

        /// <summary>
        /// With dataOnly, the loop walks back from the last row while a row reports no cells. For
        /// example, a count of 10 with rows 9 and 10 empty gives 8, and a sheet with no cells gives
        /// 0.
        /// </summary>
        public int GetRowCount(int sheet, bool dataOnly = false)
        {
            Validate(sheet, nameof(sheet));
            if (dataOnly)
            {
                int row = ((ExcelFile)Xls).GetRowCount(ToXlsFileCoord(sheet));
                while (row > 0 && ((ExcelFile)Xls).ColCountInRow(ToXlsFileCoord(sheet), row) == 0) row--;
                return row;
            }
            return ((ExcelFile)Xls).GetRowCount(ToXlsFileCoord(sheet));
        }

        public int GetColumnCount(int sheet, bool dataOnly = false)
        {
            Validate(sheet, nameof(sheet));
            // The library flag receives the inverse of dataOnly.
            return ((ExcelFile)Xls).GetColCount(ToXlsFileCoord(sheet), !dataOnly);
        }

        /// <summary>
        /// Returns the last computed result of a formula rather than the formula itself, and plain
        /// text instead of rich text; other values come back as stored. errorValue is only there
        /// because the call needs it.
        /// </summary>
        public object GetCellValue(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            int errorValue = -1;
            object value = ((ExcelFile)Xls).GetCellValue(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), ref errorValue);
            if (value is TFormula formula) value = formula.Result;
            if (value is TRichString richString) value = richString.Value;
            return value;
        }

        public void SetCellValue(SheetCell cell, object value)
        {
            Validate(cell, nameof(cell));
            // Locked cells on a content-protected sheet are refused before anything is written.
            if (IsProtected(cell)) throw new WorkbookRegionProtectedException();
            ((ExcelFile)Xls).SetCellValue(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), value, -1);
        }

        public string GetCellText(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(cell.Sheet)))
            {
                // This two-coordinate call reads from the file's active sheet, hence the switch;
                // the result is the cell's displayed text.
                return (string)((ExcelFile)Xls).GetStringFromCell(ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            }
        }

        public void SetCellText(SheetCell cell, string text)
        {
            Validate(cell, nameof(cell));
            // The library converts the string as if it were typed in, so numeric or date text can
            // be stored as a number rather than as text.
            if (IsProtected(cell)) throw new WorkbookRegionProtectedException();

            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(cell.Sheet)))
            {
                ((ExcelFile)Xls).SetCellFromString(ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), text);
            }
        }

        /// <summary>
        /// Example for time only: if the regional date-time string were "d/m/yyyy h:mm" and the
        /// date string "d/m/yyyy", the result is "h:mm". With both flags false the format string
        /// stays null, and the default format is added unchanged.
        /// </summary>
        public int CreateCellFormatDateTime(bool includeDate, bool includeTime)
        {
            string formatString = null;

            if (includeDate)
            {
                if (includeTime)
                    formatString = TFlxNumberFormat.RegionalDateTimeString;
                else
                    formatString = TFlxNumberFormat.RegionalDateString;
            }
            else if (includeTime)
            {
                // this creates a format of only the regional time string where the regional date string is excluded
                var regionalDateString = TFlxNumberFormat.RegionalDateString;
                // Whatever remains of the date-time string after removing the date part, trimmed,
                // becomes the time format.
                formatString = TFlxNumberFormat.RegionalDateTimeString.Replace(regionalDateString, string.Empty).Trim();
            }

            return CreateCellFormat(formatString);
        }

        public int CreateCellFormatPercent()
        {
            return CreateCellFormat("0.00%"); // for now, always use percents with two decimals
        }

        /// <summary>
        /// Starts from the workbook's default format and replaces only the number format when one
        /// is given. It registers the format and returns the index that SetCellFormat expects.
        /// </summary>
        public int CreateCellFormat(string formatString)
        {
            var format = ((ExcelFile)Xls).GetDefaultFormat;
            if (formatString != null)
                format.Format = formatString;

            return ((ExcelFile)Xls).AddFormat(format);
        }

        /// <summary>
        /// The two-coordinate overload works on the file's active sheet, so the switch targets the
        /// cell's sheet.
        /// </summary>
        public void SetCellFormat(SheetCell cell, int format)
        {
            Validate(cell, nameof(cell));
            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(cell.Sheet)))
            {
                ((ExcelFile)Xls).SetCellFormat(ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), format);
            }
        }

        /// <summary>
        /// A negative format index and an empty format string both yield null, so callers see null
        /// whenever there is no number format.
        /// </summary>
        public string GetCellFormatString(SheetCell cell)
        {

            Validate(cell, nameof(cell));
            var format = ((ExcelFile)Xls).GetCellFormat(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            if (format < 0) return null;

            var formatString = ((ExcelFile)Xls).GetFormat(format)?.Format;
            if (string.IsNullOrEmpty(formatString)) return null;

            return formatString;
        }

        public bool GetCellFormatIsPercent(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            var formatString = GetCellFormatString(cell);
            // Counts percent signs in section 0 of the format; any percent sign there makes the
            // cell a percent cell.
            return TFlxNumberFormat.PercentCount(0, formatString) > 0;
        }

        public ElementColor? GetCellBackgroundColor(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(cell.Sheet)))
            {
                // Starts from the cell's visible format so that inherited row and column formats
                // count.
                var cellFormat = ((ExcelFile)Xls).GetCellVisibleFormatDef(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
                // Conditional formatting can override the base format. A null result means no rule
                // changed the cell, so the base format is kept.
                var format = ((ExcelFile)Xls).ConditionallyModifyFormat(cellFormat, ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), out TDrawingConditionalFormat dummy) ?? cellFormat;
                // The fill pattern's foreground colour is reported; an automatic colour becomes
                // null.
                return ToElementColor(format.FillPattern.FgColor);
            }
        }

        public string GetCellComment(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(cell.Sheet)))
            {
                // A missing comment or empty comment text both come back as null.
                var text = ((ExcelFile)Xls).GetComment(ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column))?.Value;
                if (string.IsNullOrEmpty(text)) return null;
                return text;
            }
        }

        /// <summary>
        /// Copies copyFromRange the given number of times at location, pushing cells below
        /// downward. It then grows any table that starts at the copied range and clears copied
        /// plain values. Example: height 2 and times 3 affect a 6-row block starting at location.
        /// </summary>
        public void InsertRange(SheetRange copyFromRange, SheetCell location, int times)
        {
            Validate(copyFromRange, nameof(copyFromRange));
            Validate(location, nameof(location));
            if (location.Sheet != copyFromRange.Location.Sheet) throw new ArgumentException("location must be on same sheet as copyFromRange");
            if (times < 1)
                throw new ArgumentOutOfRangeException(nameof(times));
            // Only location is checked here; each cell cleared below goes through SetCellValue and
            // its own protection check.
            if (IsProtected(location)) throw new WorkbookRegionProtectedException();

            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(location.Sheet)))
            {
                ((ExcelFile)Xls).InsertAndCopyRange(ToXlsFileLocalRange(copyFromRange), ToXlsFileCoord(location.Row), ToXlsFileCoord(location.Column), times, TFlxInsertMode.ShiftRangeDown, TRangeCopyMode.All);
            }

            // Runs after the insert so the table's new bottom covers the rows that now exist.
            HandleTableRangeExpansion(copyFromRange, times);

            // delete values on inserted cells as they will otherwise hold a result for another cell
            foreach (var cell in copyFromRange.With(location: location, height: copyFromRange.Height * times).Enumerate())
            {
                // Formula cells keep their copied formulas so they compute for their new rows;
                // every other copied value is set to null.
                if (!IsCellCalculated(cell))
                    SetCellValue(cell, null);
            }
        }

        public void DeleteRange(SheetRange range)
        {
            Validate(range, nameof(range));
            // The range blocks deletion only when every one of its cells is protected, because
            // IsProtected over a range uses All.
            if (IsProtected(range)) throw new WorkbookRegionProtectedException();

            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(range.Location.Sheet)))
                ((ExcelFile)Xls).DeleteRange(ToXlsFileLocalRange(range), TFlxInsertMode.ShiftRangeDown);
        }

        /// <summary>
        /// With overwriteExisting, a table with the same name and any table covering the range's
        /// top-left cell are removed first. The new table treats the range's first row as its
        /// header and gets an autofilter.
        /// </summary>
        public void CreateTable(SheetRange range, string tableName, bool overwriteExisting = false)
        {
            Validate(range, nameof(range));
            if (overwriteExisting)
            {
                TryDeleteTable(tableName);
                if (TryGetTableNameAtCell(new SheetCell(range.Location.Sheet, range.Location.Column, range.Location.Row), out string existingTableName))
                    TryDeleteTable(existingTableName);
            }

            var definition = new TTableDefinition
            {
                Name = tableName,
                HasHeaderRow = true,
                HasAutofilter = true,
                Range = ToXlsFileLocalRange(range)
            };

            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(range.Location.Sheet)))
                ((ExcelFile)Xls).AddTable(definition);
        }

        public bool TryGetTableRangeAtCell(SheetCell cell, out SheetRange range)
        {
            Validate(cell, nameof(cell));
            // The table lookup takes explicit sheet coordinates, so no switch is needed.
            var definition = ((ExcelFile)Xls).GetTableAtCell(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            if (definition == null)
            {
                range = default;
                return false;
            }
            // The table's one-based corners become zero-based on the queried cell's sheet.
            range = new SheetRange(
                new SheetCell(cell.Sheet, FromXlsFileCoord(definition.Range.Left), FromXlsFileCoord(definition.Range.Top)),
                new SheetCell(cell.Sheet, FromXlsFileCoord(definition.Range.Right), FromXlsFileCoord(definition.Range.Bottom)));
            return true;
        }

        public bool TryGetTableNameAtCell(SheetCell cell, out string tableName)
        {
            Validate(cell, nameof(cell));
            var definition = ((ExcelFile)Xls).GetTableAtCell(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            if (definition == null)
            {
                tableName = null;
                return false;
            }
            tableName = definition.Name;
            return true;
        }

        public bool TryDeleteTable(string tableName)
        {
            // Looking the table up first makes a missing name return false instead of reaching
            // DeleteTable.
            var table = ((ExcelFile)Xls).GetTable(tableName);
            if (table != null)
            {
                ((ExcelFile)Xls).DeleteTable(tableName);
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when the cell stores a formula, whatever its cached result.
        /// </summary>
        public virtual bool IsCellCalculated(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            int errorValue = -1;
            var value = ((ExcelFile)Xls).GetCellValue(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), ref errorValue);
            return value is TFormula;
        }

        public bool IsCellVolatile(SheetCell cell)
        {
            // A fresh visited set per query keeps separate calls independent.
            return IsCellVolatile(cell, new HashSet<(int, int, int)>());
        }

        private bool IsCellVolatile(SheetCell cell, HashSet<(int, int, int)> visited)
        {
            Validate(cell, nameof(cell));
            // A cell already seen in this walk adds nothing, so shared dependencies are checked
            // only once.
            if (!visited.Add((cell.Sheet, cell.Column, cell.Row))) return false;
            var functions = GetEvaluationFunctions(cell);
            // A volatile function in the cell's own formula answers true without looking at
            // dependencies.
            if (functions.Intersect(VolatileFunctions).Any()) return true;
            // This recurses through dependencies, visiting each cell once, so a circular reference
            // ends the recursion. Only the first 20 cells of each range are followed.
            return GetEvaluationDependencies(cell).Any(dependency => IsCellVolatile(dependency, visited));
        }

        /// <summary>
        /// Only the sheet index is checked, so any row and column on an existing sheet returns
        /// true.
        /// </summary>
        public bool IsCellExisting(SheetCell cell)
        {
            try
            {
                Validate(cell, nameof(cell));
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool IsProtected(int sheet)
        {
            Validate(sheet, nameof(sheet));

            // take into account currently active Excel File sheet
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(sheet)))
            {
                // Uses the Contents option of the sheet protection, which the library reads for
                // the active sheet, hence the switch.
                return ((ExcelFile)Xls).Protection.GetSheetProtectionOptions().Contents;
            }
        }

        public bool IsProtected(SheetRange range)
        {
            Validate(range, nameof(range));
            // Every cell must be protected for a true result; a range with no cells gives true.
            return range.Enumerate().All(IsProtected);
        }

        public bool IsProtected(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            // The locked flag of the visible format matters only while the sheet's contents are
            // protected.
            return IsProtected(cell.Sheet) && ((ExcelFile)Xls).GetCellVisibleFormatDef(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column)).Locked;
        }

        public object EvaluateExpression(SheetCell cell, string expression)
        {
            if (expression == null) throw new ArgumentNullException(nameof(expression));
            Validate(cell, nameof(cell));
            // The expression is evaluated as if placed in the given cell, and the library's result
            // is returned as is.
            return ((ExcelFile)Xls).RecalcRelativeFormula(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), expression);
        }

        /// <summary>
        /// Anchors at column 0, row 0 of the cell's sheet, so the offset equals the cell's own row
        /// and column.
        /// </summary>
        public SheetRange EvaluateRangeExpression(SheetCell cell, string rangeExpression) => EvaluateRangeExpression(cell, rangeExpression, cell.With(column: 0, row: 0));
        /// <summary>
        /// The expression is evaluated at the anchor's one-based position, together with the row
        /// and column distance from anchorCell to cell. Example: anchor at row 0, column 0 and cell
        /// at row 4, column 2 give deltaRow 4 and deltaCol 2.
        /// </summary>
        public virtual SheetRange EvaluateRangeExpression(SheetCell cell, string rangeExpression, SheetCell anchorCell)
        {
            if (rangeExpression == null) throw new ArgumentNullException(nameof(rangeExpression));
            if (cell.Sheet != anchorCell.Sheet) throw new ArgumentException("cell must be on same sheet as anchorCell", nameof(cell));
            Validate(anchorCell, nameof(anchorCell));
            Validate(cell, nameof(cell));
            TCellAddressRange result;
            try
            {
                var deltaRow = cell.Row - anchorCell.Row;
                var deltaCol = cell.Column - anchorCell.Column;
                var results = ((ExcelFile)Xls).RecalcRange(anchorCell.Sheet + 1, anchorCell.Row + 1, anchorCell.Column + 1, deltaRow, deltaCol,
                    rangeExpression, true, true);
                // A null result or more than one block is rejected; the catch below rethrows it as
                // ArgumentException on rangeExpression.
                if (results == null || results.Length != 1) throw new NotSupportedException("range resolves to more than one block");
                result = results[0];
            }
            catch (Exception ex)
            {
                throw new ArgumentException("Illegal range: " + ex.Message, nameof(rangeExpression));
            }
            // The sheet is looked up from the result's sheet name and made zero-based. Width and
            // height are inclusive spans: columns 2 to 4 give width 3.
            return new SheetRange(new SheetCell(((ExcelFile)Xls).GetSheetIndex(result.TopLeft.Sheet) - 1, result.TopLeft.Col - 1, result.TopLeft.Row - 1),
                                  result.BottomRight.Col - result.TopLeft.Col + 1, result.BottomRight.Row - result.TopLeft.Row + 1);
        }

        /// <summary>
        /// Collects single-cell references first, then the cells of range references, without
        /// removing duplicates. A cell with no formula gives an empty array.
        /// </summary>
        public virtual SheetCell[] GetEvaluationDependencies(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            var tokens = ((ExcelFile)Xls).GetFormulaTokens(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            if (tokens == null) return new SheetCell[0];

            SheetCell ToCell(string xlsSheet, int xlsCol, int xlsRow)
            {
                // An unqualified reference belongs to the formula's own sheet; a qualified name
                // that matches no sheet throws from GetSheetIndex.
                int sheet = !string.IsNullOrEmpty(xlsSheet) ? GetSheetIndex(xlsSheet) : cell.Sheet;
                int col = FromXlsFileCoord(xlsCol);
                int row = FromXlsFileCoord(xlsRow);
                return new SheetCell(sheet, col, row);
            }
            SheetCell TokenToCell(TTokenCellAddress t) => ToCell(t.Address.Sheet, t.Address.Col, t.Address.Row);
            // Cell-reference tokens without an address are skipped.
            IEnumerable<SheetCell> SingleCell = tokens.OfType<TTokenCellAddress>().Where(t => t.Address != null).Select(TokenToCell);
            IEnumerable<SheetCell> CellRange(TTokenCellRange t)
            {
                // NOTE: this clamps potentially huge ranges to their first 20 cells
                var start = ToCell(t.Sheet1, t.Col1, t.Row1);
                var end = ToCell(t.Sheet2, t.Col2, t.Row2);
                // For example, a 100-cell range contributes 20 dependencies.
                return new SheetRange(start, end).Enumerate().Take(20);
            }
            IEnumerable<SheetCell> Ranges = tokens.OfType<TTokenCellRange>().SelectMany(CellRange);
            // The lazy sequences are built into one array here, so they are enumerated once.
            return SingleCell.Concat(Ranges).ToArray();
        }

        public virtual string[] GetEvaluationFunctions(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            var tokens = ((ExcelFile)Xls).GetFormulaTokens(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            if (tokens == null) return new string[0];
            // Returns one name per function token, so a function used twice appears twice.
            return tokens.OfType<TTokenFunction>().Select(t => t.FunctionName).ToArray();
        }

        public virtual bool GetEvaluationIsCopy(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            var tokens = ((ExcelFile)Xls).GetFormulaTokens(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            // True only when the whole formula is a single cell-reference token, such as =B2. An
            // operator, function or constant adds tokens and fails the count test.
            if (tokens != null && tokens.Count() == 1)
            {
                return (tokens.Single() is TTokenCellAddress t && t.Address != null);
            }

            return false;
        }

        /// <summary>
        /// Renders value with the cell's number format without writing it to the cell.
        /// </summary>
        public string FormatCellText(SheetCell cell, object value)
        {
            Validate(cell, nameof(cell));
            var format = ((ExcelFile)Xls).GetCellFormat(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            var formatDef = ((ExcelFile)Xls).GetFormat(format);
            return TFlxNumberFormat.FormatValue(value, formatDef.Format, Xls);
        }

        public object ParseCellText(SheetCell cell, string text)
        {
            Validate(cell, nameof(cell));
            int format = ((ExcelFile)Xls).GetCellFormat(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column));
            // The text is converted the way typed input would be, using the cell's format as
            // context. Any change to format through ref is discarded, and a rich-text result is
            // turned into a plain string.
            object data = ((ExcelFile)Xls).ConvertString(new TRichString(text), ref format);
            if (data is TRichString r) data = r.Value;
            return data;
        }

        public ValidationModel GetCellValidationModel(SheetCell cell)
        {
            Validate(cell, nameof(cell));
            // Delegates to the shared XlsFileWorkbookService instance, passing this workbook along
            // with the cell.
            return XlsFileWorkbookService.Instance.GetValidationModel(cell, this);
        }

        /// <summary>
        /// The serial number is read in the workbook's 1900 or 1904 date system, and the two
        /// systems are 1462 days apart for the same serial. A value outside the supported range
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public DateTime ConvertToDateTime(double value)
        {
            if (!FlxDateTime.TryFromOADate(value, ((ExcelFile)Xls).OptionsDates1904, out var dateTime))
                throw new ArgumentOutOfRangeException(nameof(value));

            return dateTime;
        }

        public double ConvertFromDateTime(DateTime value)
        {
            // Uses the same date system as ConvertToDateTime, so the two conversions are inverses
            // within range.
            if (!FlxDateTime.TryToOADate(value, ((ExcelFile)Xls).OptionsDates1904, out var number))
                throw new ArgumentOutOfRangeException(nameof(value));

            return number;
        }

        public DateTime? ConvertToDateTime(double? value)
        {
            // A missing value passes through as null instead of throwing.
            if (!value.HasValue)
                return null;

            return ConvertToDateTime(value.Value);
        }

        public double? ConvertFromDateTime(DateTime? value)
        {
            // A missing value passes through as null.
            if (!value.HasValue)
                return null;

            return ConvertFromDateTime(value.Value);
        }

        /// <summary>
        /// Accepts only doubles and strings. Strings are parsed with NumberStyles.Any in the
        /// invariant culture, so "1,234.5" gives 1234.5. A blank string, an unparsable string or
        /// any other type, including int, gives null.
        /// </summary>
        public double? TryConvertToDouble(object value)
        {
            if (value is double d)
                return d;
            else if (value is string s)
            {
                if (!string.IsNullOrWhiteSpace(s) && double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out double result))
                    return result;

                return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Adds one entry per sheet that defines a print area and skips the others, so list
        /// positions need not match sheet indexes.
        /// </summary>
        public List<SheetRange> GetPrintAreas()
        {
            var res = new List<SheetRange>();

            for (int i = 0; i < ((ExcelFile)Xls).SheetCount; i++)
            {
                using (new XlsSheetSwitch(Xls, ToXlsFileCoord(i)))
                {
                    // The print area is stored as a sheet-scoped internal name.
                    var namedRange = ((ExcelFile)Xls).GetNamedRange(TXlsNamedRange.GetInternalName(InternalNameRange.Print_Area), ToXlsFileCoord(i));

                    if (namedRange != null)
                        res.Add(ParseRange(namedRange.CellRef, ((ExcelFile)Xls).ActiveSheetByName));
                }
            }

            return res;
        }

        public void PrintSheet(int sheet, Stream outStream, bool shouldAddWatermark)
        {
            Validate(sheet, nameof(sheet));
            if (outStream == null) throw new ArgumentNullException(nameof(outStream));

            // The switch keeps the requested sheet active while the exporter runs.
            using (new XlsSheetSwitch(Xls, ToXlsFileCoord(sheet)))
            {
                using (var pdf = new FlexCelPdfExport((ExcelFile)Xls))
                {
                    // The handler is attached before Export so it runs before each generated page.
                    if (shouldAddWatermark)
                        pdf.BeforeGeneratePage += AddWatermark();

                    pdf.Export(outStream);
                }
            }
        }

        /// <summary>
        /// Returns a handler that draws a two-part line of text at x 100, y 30 on each page. The
        /// second part is underlined and starts after the measured width of the first, and a link
        /// area covers both.
        /// </summary>
        public static PageEventHandler AddWatermark()
        {
            return (sender, args) =>
            {
                var font = TUIFont.Create("Arial", 16);
                var hyperlinkDecoration = new TUITextDecoration(TUIUnderline.Single);
                var pbrush = TUISolidBrush.Create(TUIColor.FromArgb(255, 109, 54));

                // allows to write from the upper-left corner of a page rather than bottom-left corner.
                args.File.YAxisGrowsDown = false;

                args.File.DrawString("Built with Formcraft | ", font, pbrush, 100, 30);
                var measure = args.File.MeasureString("Built with Formcraft | ", font);
                args.File.DrawString("Create your own app for free!", font, hyperlinkDecoration, pbrush, 100 + measure.Width, 30);
                var measureHyperlink = args.File.MeasureString("Create your own app for free!", font);
                // The link rectangle's width is the sum of both measured widths, and its height is
                // the sum of both heights.
                args.File.Hyperlink(100, 30, measure.Width + measureHyperlink.Width, measure.Height + measureHyperlink.Height, "https://www.formcraft.example/pdf-lp");
            };
        }

        public virtual Task RecalculateAsync(bool forced = false)
        {
            // Hands the whole-workbook recalculation to ThreadHelper.RunWithBigStackAsync, passing
            // forced through, and returns that task.
            return ThreadHelper.RunWithBigStackAsync(() =>
            {
                ((ExcelFile)Xls).Recalc(forced);
            });
        }

        public virtual Task RecalculateAsync(SheetCell cell, bool forced = false)
        {
            // The cell is validated on the calling thread, so a bad sheet throws before any task
            // starts.
            Validate(cell, nameof(cell));
            return ThreadHelper.RunWithBigStackAsync(() =>
            {
                ((ExcelFile)Xls).RecalcCell(ToXlsFileCoord(cell.Sheet), ToXlsFileCoord(cell.Row), ToXlsFileCoord(cell.Column), forced);
            });
        }

        public async Task SaveAsync(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            // An empty workbook is rejected before any recalculation.
            if (((ExcelFile)Xls).SheetCount < 1) throw new InvalidOperationException("Cannot save an empty workbook");

            // Recalculation finishes before Save, so the stored formula results match the current
            // inputs.
            await RecalculateAsync();
            ((ExcelFile)Xls).Save(stream, TFileFormats.Xlsx);
        }

        public void ReplaceImage(string elementId, SheetRange range, Stream image)
        {
            if (elementId == null) throw new ArgumentNullException(nameof(elementId));
            if (image == null) throw new ArgumentNullException(nameof(image));

            // The image name is "Image_" plus elementId; RemoveImage builds the same name, so both
            // address the same picture.
            _xlsImageManager.ReplaceImage($"Image_{elementId}", range, image);
        }

        public void RemoveImage(string elementId, SheetRange range)
        {
            if (elementId == null) throw new ArgumentNullException(nameof(elementId));

            _xlsImageManager.DeleteImage($"Image_{elementId}", range);
        }

        /// <summary>
        /// Only a table covering the copy range's top-left cell is extended. Its bottom grows by
        /// times multiplied by height, so 3 copies of 2 rows add 6, and the updated definition is
        /// written back on the table's sheet.
        /// </summary>
        private void HandleTableRangeExpansion(SheetRange copyFromRange, int times)
        {
            if (TryGetTableNameAtCell(copyFromRange.Location, out string tableName))
            {
                var definition = ((ExcelFile)Xls).GetTable(tableName);
                definition.Range.Bottom += times * copyFromRange.Height;
                using (new XlsSheetSwitch(Xls, ToXlsFileCoord(copyFromRange.Location.Sheet)))
                {
                    ((ExcelFile)Xls).SetTable(definition);
                }
            }
        }

        /// <summary>
        /// Only the sheet index is range-checked; the cell and range overloads below check nothing
        /// else.
        /// </summary>
        private void Validate(int sheet, string paramName)
        {
            if (sheet < 0 || sheet >= ((ExcelFile)Xls).SheetCount)
                throw new ArgumentOutOfRangeException(paramName, "Sheet not found");
        }

        private void Validate(SheetCell cell, string paramName) => Validate(cell.Sheet, paramName);
        private void Validate(SheetRange range, string paramName) => Validate(range.Location, paramName);

        /// <summary>
        /// Example: zero-based row 4 is library row 5.
        /// </summary>
        private static int ToXlsFileCoord(int coord) => 1 + coord;
        private static int FromXlsFileCoord(int coord) => coord - 1;
        /// <summary>
        /// The range carries no sheet, so callers switch to the right sheet first. Example: row 2,
        /// column 1, width 3, height 4 gives rows 3 to 6 and columns 2 to 4.
        /// </summary>
        private static TXlsCellRange ToXlsFileLocalRange(SheetRange range)
            => new TXlsCellRange(ToXlsFileCoord(range.Location.Row), ToXlsFileCoord(range.Location.Column), ToXlsFileCoord(range.Location.Row + range.Height - 1), ToXlsFileCoord(range.Location.Column + range.Width - 1));

        private ElementColor? ToElementColor(TExcelColor excelColor)
        {
            // An automatic colour has no fixed value and is reported as null.
            if (excelColor.IsAutomatic)
                return null;

            // The library resolves the colour against this workbook, and the RGBA channels are
            // copied into ElementColor.
            TUIColor netColor = excelColor.ToColor(Xls);
            return ElementColor.FromRgba(netColor.R, netColor.G, netColor.B, netColor.A);
        }

        /// <summary>
        /// The constructor saves the file's active sheet and selects the target sheet; Dispose
        /// restores the saved one. It is meant for a using block, and nested switches unwind in
        /// reverse order.
        /// </summary>
        internal class XlsSheetSwitch : IDisposable
        {
            private readonly XlsFile _xls;
            private readonly int _origSheet;

            public XlsSheetSwitch(XlsFile xls, int sheet)
            {
                _xls = xls;
                _origSheet = ((ExcelFile)xls).ActiveSheet;
                ((ExcelFile)_xls).ActiveSheet = sheet;
            }

            public void Dispose()
            {
                ((ExcelFile)_xls).ActiveSheet = _origSheet;
            }
        }
    }
}
