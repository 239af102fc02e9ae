// Part of the FlexCel stand-in: FlexCel writes a workbook opened from an xls file as xlsx when asked to; with NPOI
// that takes a copy into a new xlsx workbook.
using System;
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FlexCel.Core
{
    /// <summary>
    /// Copies an xls workbook into a new xlsx one: sheets, column widths, defined names, cell values, formulas with
    /// their results, number formats, fill colours, locked flags and sheet protection. Fonts, borders, comments,
    /// validations, conditional formats and drawings are not copied.
    /// </summary>
    internal static class XlsToXlsxConverter
    {
        public static XSSFWorkbook Convert(HSSFWorkbook source)
        {
            var target = new XSSFWorkbook();
            for (int i = 0; i < source.NumberOfSheets; i++) target.CreateSheet(source.GetSheetName(i));
            foreach (var name in source.GetAllNames())
            {
                if (name.IsFunctionName || string.IsNullOrEmpty(name.RefersToFormula)) continue;
                if (TXlsNamedRange.SameName(name.NameName, TXlsNamedRange.GetInternalName(InternalNameRange.Print_Area)))
                {
                    TCellAddress.TryParseSheet(name.RefersToFormula, out _, out string local);
                    target.SetPrintArea(name.SheetIndex, local);
                    continue;
                }
                var copy = target.CreateName();
                copy.SheetIndex = name.SheetIndex;
                copy.NameName = name.NameName;
                copy.RefersToFormula = name.RefersToFormula;
            }

            var styles = new Dictionary<short, ICellStyle>();
            var dataFormat = target.CreateDataFormat();
            ICellStyle StyleFor(ICellStyle style)
            {
                if (styles.TryGetValue(style.Index, out var found)) return found;
                var copy = target.CreateCellStyle();
                copy.DataFormat = dataFormat.GetFormat(style.GetDataFormatString());
                copy.IsLocked = style.IsLocked;
                if (style.FillPattern != FillPattern.NoFill && style.FillForegroundColorColor is NPOI.HSSF.Util.HSSFColor color)
                {
                    ((XSSFCellStyle)copy).SetFillForegroundColor(new XSSFColor(color.GetTriplet()));
                    copy.FillPattern = style.FillPattern;
                }
                styles[style.Index] = copy;
                return copy;
            }

            for (int i = 0; i < source.NumberOfSheets; i++)
            {
                var from = source.GetSheetAt(i);
                var to = target.GetSheetAt(i);
                if (from.Protect) to.ProtectSheet(string.Empty);
                int lastColumn = 0;
                foreach (IRow row in from)
                {
                    var newRow = to.CreateRow(row.RowNum);
                    foreach (ICell cell in row)
                    {
                        lastColumn = Math.Max(lastColumn, cell.ColumnIndex);
                        var newCell = newRow.CreateCell(cell.ColumnIndex);
                        newCell.CellStyle = StyleFor(cell.CellStyle);
                        CopyValue(cell, newCell);
                    }
                }
                for (int c = 0; c <= lastColumn; c++) to.SetColumnWidth(c, from.GetColumnWidth(c));
            }

            var evaluator = target.GetCreationHelper().CreateFormulaEvaluator();
            evaluator.IgnoreMissingWorkbooks = true;
            ExcelFile.EvaluateAll(target, evaluator);
            target.SetActiveSheet(source.ActiveSheetIndex);
            return target;
        }

        /// <summary>
        /// Copies the cell's value or formula; a formula goes through moveFormula where one is given.
        /// </summary>
        internal static void CopyValue(ICell from, ICell to, Func<string, string> moveFormula = null)
        {
            switch (from.CellType)
            {
                case CellType.Formula:
                    to.SetCellFormula(moveFormula == null ? from.CellFormula : moveFormula(from.CellFormula));
                    break;
                case CellType.Numeric:
                    to.SetCellValue(from.NumericCellValue);
                    break;
                case CellType.String:
                    to.SetCellValue(from.StringCellValue);
                    break;
                case CellType.Boolean:
                    to.SetCellValue(from.BooleanCellValue);
                    break;
                case CellType.Error:
                    to.SetCellErrorValue(from.ErrorCellValue);
                    break;
            }
        }
    }
}
