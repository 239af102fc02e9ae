// Stands in for FlexCel's ExcelFile format members: reading and adding cell formats (number format, fill colour,
// locked flag) and applying conditional formats.
using System;
using System.Collections.Generic;
using NPOI.HSSF.Util;
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace FlexCel.Core
{
    public abstract partial class ExcelFile
    {
        // Formats made by ConvertString from a format and a number format, so typing dates adds each one once.
        private readonly Dictionary<(int, string), int> _derivedFormats = new Dictionary<(int, string), int>();

        /// <summary>
        /// A copy of the workbook's default format.
        /// </summary>
        public TFlxFormat GetDefaultFormat => GetFormat(0);

        /// <summary>
        /// A copy of format xf, or null when there is no such format.
        /// </summary>
        public TFlxFormat GetFormat(int xf)
        {
            if (Workbook == null || xf < 0 || xf >= Workbook.NumCellStyles) return null;
            var style = Workbook.GetCellStyleAt(xf);
            return new TFlxFormat
            {
                Format = style.GetDataFormatString(),
                Locked = style.IsLocked,
                FillPattern = new TFlxFillPattern { FgColor = style.FillPattern == FillPattern.NoFill ? TExcelColor.Automatic : ToExcelColor(style.FillForegroundColorColor) },
                SourceIndex = xf
            };
        }

        /// <summary>
        /// Adds a format made from the one it was read from, with its number format and locked flag, and returns
        /// its index.
        /// </summary>
        public int AddFormat(TFlxFormat format)
        {
            if (format == null) throw new ArgumentNullException(nameof(format));
            var style = Workbook.CreateCellStyle();
            style.CloneStyleFrom(Workbook.GetCellStyleAt(format.SourceIndex));
            if (!string.IsNullOrEmpty(format.Format)) style.DataFormat = Workbook.CreateDataFormat().GetFormat(format.Format);
            style.IsLocked = format.Locked;
            return style.Index;
        }

        public void SetCellFormat(int row, int col, int xf)
        {
            GetCell(ActiveSheet, row, col, true).CellStyle = Workbook.GetCellStyleAt(xf);
        }

        /// <summary>
        /// The format of a cell; a cell that does not exist has its row's or column's format, else the default 0.
        /// </summary>
        public int GetCellFormat(int sheet, int row, int col)
        {
            var cell = GetCell(sheet, row, col, false);
            if (cell?.CellStyle != null) return cell.CellStyle.Index;
            var npoiSheet = GetSheet(sheet);
            var rowStyle = npoiSheet.GetRow(row - 1)?.RowStyle;
            if (rowStyle != null) return rowStyle.Index;
            return npoiSheet.GetColumnStyle(col - 1)?.Index ?? 0;
        }

        public TFlxFormat GetCellVisibleFormatDef(int sheet, int row, int col)
        {
            return GetFormat(GetCellFormat(sheet, row, col));
        }

        /// <summary>
        /// Applies the conditional formats of the active sheet that hold for the cell: returns a copy of format
        /// with the fill colour of the first matching rule that sets one, or null when none does.
        /// </summary>
        public TFlxFormat ConditionallyModifyFormat(TFlxFormat format, int row, int col, out TDrawingConditionalFormat conditionalFormat)
        {
            conditionalFormat = null;
            var sheet = GetSheet(ActiveSheet);
            if (sheet.SheetConditionalFormatting.NumConditionalFormattings == 0) return null;
            var evaluator = new ConditionalFormattingEvaluator(Workbook, (IWorkbookEvaluatorProvider)Evaluator);
            List<EvaluationConditionalFormatRule> rules;
            try
            {
                rules = evaluator.GetConditionalFormattingForCell(new CellReference(sheet.SheetName, row - 1, col - 1, false, false));
            }
            catch (Exception)
            {
                // A rule NPOI can't evaluate leaves the cell's own format in place.
                return null;
            }
            foreach (var rule in rules)
            {
                var pattern = rule.Rule.PatternFormatting;
                var color = ToExcelColor(pattern?.FillBackgroundColorColor ?? pattern?.FillForegroundColorColor);
                if (color.IsAutomatic) continue;
                var result = format.Clone();
                result.FillPattern.FgColor = color;
                conditionalFormat = new TDrawingConditionalFormat();
                return result;
            }
            return null;
        }

        private int AddDerivedFormat(int xf, string numberFormat)
        {
            if (xf < 0) xf = 0;
            if (_derivedFormats.TryGetValue((xf, numberFormat), out int existing)) return existing;
            var format = GetFormat(xf);
            format.Format = numberFormat;
            int added = AddFormat(format);
            _derivedFormats[(xf, numberFormat)] = added;
            return added;
        }

        private static TExcelColor ToExcelColor(IColor color)
        {
            byte[] rgb = null;
            switch (color)
            {
                case XSSFColor xssfColor when !xssfColor.IsAuto:
                    rgb = xssfColor.GetRgbWithTint() ?? xssfColor.RGB;
                    break;
                case HSSFColor hssfColor when hssfColor.Indexed != HSSFColor.Automatic.Index:
                    rgb = hssfColor.GetTriplet();
                    break;
            }
            if (rgb == null || rgb.Length < 3) return TExcelColor.Automatic;
            int offset = rgb.Length - 3;
            return new TExcelColor(rgb[offset], rgb[offset + 1], rgb[offset + 2]);
        }
    }
}
