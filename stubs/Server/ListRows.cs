// Stands in for the product server's list row writes: a row added, changed or deleted on a phone is applied with NPOI
// to the list's range in the app's stored spreadsheet, as the app's own list adapter (006) applies it to its copy.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.ListData;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Server
{
    public static class ListRows
    {
        /// <summary>
        /// The list element of the app's configuration with that id, or null.
        /// </summary>
        public static (AppConfig Config, ListConfig List) FindList(AppPublic app, string listId)
        {
            var config = app.Configuration == null ? null : new ConfigSerializer().Deserialize(app.Configuration, app.AppDefinitions);
            return (config, config?.GetLists().FirstOrDefault(x => x.Id == listId));
        }

        /// <summary>
        /// Applies the change to the list's rows and gives the file's new content, or null when no row holds the id
        /// values. Keys are 1-based columns of the list's range. A new row takes the range's first blank row, else a
        /// row inserted below the range; the first matching row is changed or deleted.
        /// </summary>
        public static byte[] Apply(byte[] file, AppConfig config, ListConfig list, AppListRowLogEntryAction action, ListDataPatchRowRequest change)
        {
            var workbook = WorkbookFactory.Create(new MemoryStream(file));
            var address = list.Address ?? "A1";
            var sheetName = address.Contains('!') ? address.Substring(0, address.LastIndexOf('!')).Trim('\'') : config.GetDefaultSheetName(list);
            var sheet = sheetName == null ? workbook.GetSheetAt(0) : workbook.GetSheet(sheetName);
            var area = new AreaReference(address.Substring(address.LastIndexOf('!') + 1), SpreadsheetVersion.EXCEL2007);
            int left = area.FirstCell.Col, top = area.FirstCell.Row, right = area.LastCell.Col, bottom = area.LastCell.Row;
            if (area.IsSingleCell)
            {
                // A single cell grows to the filled block: its columns up to the first blank one, its rows up to more
                // than MaxEmptyRows blank ones.
                while (!IsBlank(sheet, top, right + 1, right + 1))
                {
                    right++;
                }
                for (int row = top + 1, blank = 0; row <= sheet.LastRowNum && blank <= list.MaxEmptyRows; row++)
                {
                    blank = IsBlank(sheet, row, left, right) ? blank + 1 : 0;
                    bottom = blank == 0 ? row : bottom;
                }
            }
            var rows = Enumerable.Range(list.HeaderAvailable ? top + 1 : top, bottom - top + (list.HeaderAvailable ? 0 : 1));
            var ids = change.IdValues ?? new Dictionary<string, object>();

            int target;
            if (action == AppListRowLogEntryAction.Added)
            {
                target = rows.Where(row => IsBlank(sheet, row, left, right)).DefaultIfEmpty(bottom + 1).First();
                if (target > bottom && target <= sheet.LastRowNum)
                {
                    sheet.ShiftRows(target, sheet.LastRowNum, 1);
                }
            }
            else
            {
                target = rows.Where(row => ids.All(x => Equals(Normalize(x.Value), Normalize(Value(sheet.GetRow(row)?.GetCell(left + int.Parse(x.Key) - 1)))))).DefaultIfEmpty(-1).First();
                if (target < 0)
                {
                    return null;
                }
            }

            if (action == AppListRowLogEntryAction.Deleted)
            {
                // The values below move up within the list's columns, the range's last row is left blank, and
                // formulas (a calculated column's) stay where they are.
                for (var row = target; row <= bottom; row++)
                {
                    for (var column = left; column <= right; column++)
                    {
                        var value = row < bottom ? Value(sheet.GetRow(row + 1)?.GetCell(column)) : null;
                        var cell = sheet.GetRow(row)?.GetCell(column);
                        if (cell?.CellType != CellType.Formula && (cell != null || value != null))
                        {
                            SetValue(cell ?? Cell(sheet, row, column), value);
                        }
                    }
                }
            }
            else
            {
                foreach (var value in change.Data ?? new Dictionary<string, object>())
                {
                    SetValue(Cell(sheet, target, left + int.Parse(value.Key) - 1), value.Value);
                }
            }

            // The stored formula results follow the change; a function NPOI lacks keeps its stored result.
            var evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();
            foreach (var cell in Enumerable.Range(0, workbook.NumberOfSheets).SelectMany(i => workbook.GetSheetAt(i).Cast<IRow>()).SelectMany(x => x.Cells).Where(x => x.CellType == CellType.Formula))
            {
                try
                {
                    evaluator.EvaluateFormulaCell(cell);
                }
                catch (NotImplementedException)
                {
                }
            }

            using var stream = new MemoryStream();
            workbook.Write(stream, true);
            return stream.ToArray();
        }

        private static ICell Cell(ISheet sheet, int row, int column) => (sheet.GetRow(row) ?? sheet.CreateRow(row)).GetCell(column, MissingCellPolicy.CREATE_NULL_AS_BLANK);

        private static bool IsBlank(ISheet sheet, int row, int left, int right) =>
            Enumerable.Range(left, right - left + 1).All(column => Normalize(Value(sheet.GetRow(row)?.GetCell(column))) == null);

        /// <summary>
        /// A cell's value as the app reads it: a number (dates too), text, a truth value or null; a formula gives its
        /// stored result.
        /// </summary>
        private static object Value(ICell cell)
        {
            switch (cell?.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell?.CellType)
            {
                case CellType.Numeric:
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Numbers compare as doubles, dates as their serial numbers, and empty text as no value.
        /// </summary>
        private static object Normalize(object value)
        {
            switch (value)
            {
                case string text:
                    return text.Length == 0 ? null : text;
                case bool:
                    return value;
                case DateTime date:
                    return DateUtil.GetExcelDate(date);
                case null:
                    return null;
                default:
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
        }

        private static void SetValue(ICell cell, object value)
        {
            switch (Normalize(value))
            {
                case string text:
                    cell.SetCellValue(text);
                    break;
                case bool flag:
                    cell.SetCellValue(flag);
                    break;
                case double number:
                    cell.SetCellValue(number);
                    break;
                default:
                    cell.SetBlank();
                    break;
            }
        }
    }
}
