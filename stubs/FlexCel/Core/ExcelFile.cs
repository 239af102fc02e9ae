// Stands in for FlexCel's ExcelFile: a workbook in memory, addressed by 1-based sheets, rows and columns, with the
// members the product calls for sheets and cell values. NPOI holds, evaluates and writes the workbook.
using System;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FlexCel.Core
{
    public abstract partial class ExcelFile
    {
        private int _activeSheet = 1;

        // Set by every change to cells or rows; Recalc(false) does nothing while it is false.
        private bool _changed;

        protected ExcelFile()
        {
            Protection = new TProtection(this);
        }

        /// <summary>
        /// The NPOI workbook; null until NewFile or Open.
        /// </summary>
        internal IWorkbook Workbook { get; private set; }

        public TRecalcMode RecalcMode { get; set; }

        /// <summary>
        /// Kept for callers; formula texts are always kept by the stand-in.
        /// </summary>
        public bool IgnoreFormulaText { get; set; }

        /// <summary>
        /// The format Save(Stream) writes; Automatic writes the format the workbook has.
        /// </summary>
        public TFileFormats DefaultFileFormat { get; set; }

        public TProtection Protection { get; }

        public bool OptionsDates1904 => Workbook != null && Workbook.IsDate1904();

        protected void SetWorkbook(IWorkbook workbook)
        {
            Workbook = workbook;
            _activeSheet = workbook.NumberOfSheets > 0 ? workbook.ActiveSheetIndex + 1 : 1;
            _changed = false;
            ResetFormulaState();
        }

        /// <summary>
        /// Starts a new empty xlsx workbook with the given number of sheets, named Sheet1, Sheet2, ...
        /// </summary>
        public void NewFile(int sheetCount)
        {
            var workbook = new XSSFWorkbook();
            for (int i = 1; i <= sheetCount; i++) workbook.CreateSheet("Sheet" + i);
            SetWorkbook(workbook);
        }

        #region Sheets

        public int SheetCount => Workbook?.NumberOfSheets ?? 0;

        public int ActiveSheet
        {
            get => _activeSheet;
            set
            {
                if (value < 1 || value > SheetCount) throw new ArgumentOutOfRangeException(nameof(value), "Sheet not found");
                _activeSheet = value;
            }
        }

        public string ActiveSheetByName
        {
            get => GetSheetName(ActiveSheet);
            set => ActiveSheet = GetSheetIndex(value, true);
        }

        /// <summary>
        /// The name of the active sheet.
        /// </summary>
        public string SheetName
        {
            get => GetSheetName(ActiveSheet);
            set => Workbook.SetSheetName(ActiveSheet - 1, value);
        }

        /// <summary>
        /// Adds a sheet at the end, named SheetN after the first free number.
        /// </summary>
        public void AddSheet()
        {
            int number = SheetCount + 1;
            while (Workbook.GetSheet("Sheet" + number) != null) number++;
            Workbook.CreateSheet("Sheet" + number);
        }

        public int GetSheetIndex(string sheetName) => GetSheetIndex(sheetName, true);

        /// <summary>
        /// The 1-based index of the sheet with that name (case-insensitive); -1 when there is none and
        /// throwIfMissing is false.
        /// </summary>
        public int GetSheetIndex(string sheetName, bool throwIfMissing)
        {
            int index = sheetName == null || Workbook == null ? -1 : Workbook.GetSheetIndex(sheetName);
            if (index < 0)
            {
                if (throwIfMissing) throw new ArgumentException("Sheet not found: " + sheetName, nameof(sheetName));
                return -1;
            }
            return index + 1;
        }

        public string GetSheetName(int sheet) => GetSheet(sheet).SheetName;

        /// <summary>
        /// The number of rows up to the last one that has cells or a format.
        /// </summary>
        public int GetRowCount(int sheet)
        {
            var npoiSheet = GetSheet(sheet);
            return npoiSheet.PhysicalNumberOfRows == 0 ? 0 : npoiSheet.LastRowNum + 1;
        }

        public int RowCount => GetRowCount(ActiveSheet);

        /// <summary>
        /// The number of columns up to the last one used in any row: by a value, or also by a format when
        /// includeFormats is set.
        /// </summary>
        public int GetColCount(int sheet, bool includeFormats)
        {
            int count = 0;
            foreach (IRow row in GetSheet(sheet))
            {
                if (includeFormats)
                {
                    count = Math.Max(count, row.LastCellNum);
                    continue;
                }
                foreach (ICell cell in row)
                {
                    if (cell.CellType != CellType.Blank) count = Math.Max(count, cell.ColumnIndex + 1);
                }
            }
            return count;
        }

        public int ColCountOnlyData => GetColCount(ActiveSheet, false);

        public int ColCountInRow(int sheet, int row)
        {
            return GetSheet(sheet).GetRow(row - 1)?.PhysicalNumberOfCells ?? 0;
        }

        #endregion

        #region Values

        public object GetCellValue(int row, int col)
        {
            int xf = -1;
            return GetCellValue(ActiveSheet, row, col, ref xf);
        }

        /// <summary>
        /// The value of a cell: null, a double, a string, a bool, an error text such as "#DIV/0!", or a TFormula
        /// with its cached result. xf receives the cell's format, or -1 when the cell does not exist.
        /// </summary>
        public object GetCellValue(int sheet, int row, int col, ref int xf)
        {
            var cell = GetCell(sheet, row, col, false);
            xf = cell == null ? -1 : cell.CellStyle?.Index ?? 0;
            return cell == null ? null : ReadValue(cell);
        }

        public void SetCellValue(int row, int col, object value)
        {
            SetCellValue(ActiveSheet, row, col, value, -1);
        }

        /// <summary>
        /// Writes a value: null clears the cell, numbers, text and booleans are stored as such, a DateTime as its
        /// serial number, and a TFormula as a formula. xf sets the cell's format unless it is -1.
        /// </summary>
        public void SetCellValue(int sheet, int row, int col, object value, int xf)
        {
            var cell = GetCell(sheet, row, col, value != null || xf >= 0);
            if (cell != null)
            {
                WriteValue(cell, value);
                if (xf >= 0) cell.CellStyle = Workbook.GetCellStyleAt(xf);
            }
            _changed = true;
        }

        /// <summary>
        /// The text the cell shows with its format, in the current culture. Formula cells show their cached result.
        /// </summary>
        public TRichString GetStringFromCell(int row, int col)
        {
            var cell = GetCell(ActiveSheet, row, col, false);
            if (cell == null) return new TRichString(string.Empty);
            return new TRichString(TFlxNumberFormat.FormatValue(ReadValue(cell), cell.CellStyle?.GetDataFormatString(), this));
        }

        /// <summary>
        /// Writes text as a user typing it would: see ConvertString. A date or time typed into a cell without a
        /// date format gets one.
        /// </summary>
        public void SetCellFromString(int row, int col, string text)
        {
            int xf = GetCellFormat(ActiveSheet, row, col);
            object value = ConvertString(new TRichString(text), ref xf);
            SetCellValue(ActiveSheet, row, col, value, xf);
        }

        /// <summary>
        /// Reads typed text for a cell of format xf, in the current culture: empty text is null, TRUE/FALSE are
        /// booleans, numbers (also "12%") are doubles, dates and times are serial numbers, anything else stays text.
        /// A cell formatted as text ("@") keeps text. When a date or time is read and xf is not a date format, xf
        /// changes to a date or time format.
        /// </summary>
        public object ConvertString(TRichString text, ref int xf)
        {
            string s = text?.Value;
            if (string.IsNullOrEmpty(s)) return null;
            var style = xf >= 0 && xf < Workbook.NumCellStyles ? Workbook.GetCellStyleAt(xf) : null;
            string format = style?.GetDataFormatString();
            if (format == "@") return s;
            string trimmed = s.Trim();
            var culture = CultureInfo.CurrentCulture;
            if (string.Equals(trimmed, "TRUE", StringComparison.OrdinalIgnoreCase)) return true;
            if (string.Equals(trimmed, "FALSE", StringComparison.OrdinalIgnoreCase)) return false;
            if (double.TryParse(trimmed, NumberStyles.Any, culture, out double number)) return number;
            if (trimmed.EndsWith(culture.NumberFormat.PercentSymbol)
                && double.TryParse(trimmed.Substring(0, trimmed.Length - culture.NumberFormat.PercentSymbol.Length), NumberStyles.Any, culture, out double percent))
                return percent / 100;
            bool isDateFormat = style != null && DateUtil.IsADateFormat(style.DataFormat, format);
            if (trimmed.Contains(culture.DateTimeFormat.TimeSeparator) && TimeSpan.TryParse(trimmed, culture, out TimeSpan time) && time.TotalDays < 1)
            {
                if (!isDateFormat) xf = AddDerivedFormat(xf, "h:mm");
                return time.TotalDays;
            }
            if (DateTime.TryParse(trimmed, culture, DateTimeStyles.None, out DateTime date)
                && FlxDateTime.TryToOADate(date, OptionsDates1904, out double serial))
            {
                if (!isDateFormat) xf = AddDerivedFormat(xf, date.TimeOfDay == TimeSpan.Zero ? TFlxNumberFormat.RegionalDateString : TFlxNumberFormat.RegionalDateTimeString);
                return serial;
            }
            return s;
        }

        public TRichString GetComment(int row, int col)
        {
            var comment = GetSheet(ActiveSheet).GetCellComment(row - 1, col - 1);
            return comment?.String == null ? null : new TRichString(comment.String.String);
        }

        internal bool IsActiveSheetProtected() => GetSheet(ActiveSheet).Protect;

        internal double GetColumnWidthInPoints(int sheet, int col)
        {
            // Widths are kept in 1/256 of a character; a character of the default font is about 7 pixels.
            return GetSheet(sheet).GetColumnWidth(col - 1) / 256.0 * 7 * 0.75;
        }

        internal double GetRowHeightInPoints(int sheet, int row)
        {
            var npoiSheet = GetSheet(sheet);
            return npoiSheet.GetRow(row - 1)?.HeightInPoints ?? npoiSheet.DefaultRowHeightInPoints;
        }

        #endregion

        #region Saving

        public void Save(Stream stream)
        {
            Save(stream, DefaultFileFormat);
        }

        /// <summary>
        /// Writes the workbook; Xlsx also writes a workbook opened from an xls file as xlsx (see
        /// XlsToXlsxConverter). Unless RecalcMode is Manual, a changed workbook is recalculated first.
        /// </summary>
        public void Save(Stream stream, TFileFormats fileFormat)
        {
            if (stream == null) throw new ArgumentNullException(nameof(stream));
            if (fileFormat == TFileFormats.Text) throw new NotSupportedException("Saving as text is not supported by the FlexCel stand-in");
            if (RecalcMode != TRecalcMode.Manual) Recalc(false);
            Workbook.SetActiveSheet(ActiveSheet - 1);
            Workbook.SetSelectedTab(ActiveSheet - 1);
            var output = fileFormat == TFileFormats.Xlsx && Workbook is HSSFWorkbook hssf ? XlsToXlsxConverter.Convert(hssf) : Workbook;
            output.Write(stream, true);
        }

        #endregion

        #region Helpers

        internal ISheet GetSheet(int sheet)
        {
            if (Workbook == null || sheet < 1 || sheet > Workbook.NumberOfSheets)
                throw new ArgumentOutOfRangeException(nameof(sheet), "Sheet not found");
            return Workbook.GetSheetAt(sheet - 1);
        }

        internal ICell GetCell(int sheet, int row, int col, bool create)
        {
            var npoiSheet = GetSheet(sheet);
            var npoiRow = npoiSheet.GetRow(row - 1);
            if (npoiRow == null)
            {
                if (!create) return null;
                npoiRow = npoiSheet.CreateRow(row - 1);
            }
            var cell = npoiRow.GetCell(col - 1);
            if (cell == null && create) cell = npoiRow.CreateCell(col - 1);
            return cell;
        }

        internal void MarkChanged() => _changed = true;

        internal object ReadValue(ICell cell)
        {
            switch (cell.CellType)
            {
                case CellType.Formula:
                    return new TFormula("=" + cell.CellFormula, ReadCachedResult(cell));
                default:
                    return ReadPlainValue(cell, cell.CellType);
            }
        }

        private static object ReadCachedResult(ICell cell)
        {
            // An xlsx formula that was never calculated has no stored result.
            if (cell is XSSFCell xssfCell && xssfCell.GetRawValue() == null) return null;
            return ReadPlainValue(cell, cell.CachedFormulaResultType);
        }

        private static object ReadPlainValue(ICell cell, CellType type)
        {
            switch (type)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    return FormulaError.ForInt(cell.ErrorCellValue).String;
                default:
                    return null;
            }
        }

        private void WriteValue(ICell cell, object value)
        {
            if (cell.CellType == CellType.Formula || value == null) cell.SetBlank();
            switch (value)
            {
                case null:
                    break;
                case TFormula formula:
                    cell.SetCellFormula(formula.Text.StartsWith("=") ? formula.Text.Substring(1) : formula.Text);
                    break;
                case TRichString richString:
                    cell.SetCellValue(richString.Value);
                    break;
                case string text:
                    cell.SetCellValue(text);
                    break;
                case bool b:
                    cell.SetCellValue(b);
                    break;
                case DateTime dateTime:
                    if (!FlxDateTime.TryToOADate(dateTime, OptionsDates1904, out double serial))
                        throw new ArgumentOutOfRangeException(nameof(value));
                    cell.SetCellValue(serial);
                    break;
                default:
                    if (TFlxNumberFormat.IsNumber(value)) cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    else cell.SetCellValue(Convert.ToString(value, CultureInfo.InvariantCulture));
                    break;
            }
        }

        #endregion
    }
}
