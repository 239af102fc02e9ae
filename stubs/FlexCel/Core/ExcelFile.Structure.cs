// Stands in for FlexCel's ExcelFile members that change the layout of a sheet or read its defined objects:
// inserting and deleting ranges, defined names, tables and data validation.
using System;
using System.Linq;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats.Spreadsheet;

namespace FlexCel.Core
{
    public abstract partial class ExcelFile
    {
        #region Inserting and deleting

        /// <summary>
        /// Inserts count copies of the source rows at destRow on the active sheet. As ShiftRangeDown asks, only the cells
        /// in the copies' columns move down; cells in other columns stay (see ShiftCells). The copies take the source's
        /// values, formulas (relative references moved with the copy) and formats in the source's columns.
        /// </summary>
        public void InsertAndCopyRange(TXlsCellRange source, int destRow, int destCol, int count, TFlxInsertMode insertMode, TRangeCopyMode copyMode)
        {
            var sheet = GetSheet(ActiveSheet);
            int inserted = source.RowCount * count;
            int firstRow = destRow - 1;
            ShiftCells(sheet, firstRow, destCol - 1, destCol - 2 + source.ColCount, inserted);
            int sourceTop = source.Top - 1;
            if (sourceTop >= firstRow) sourceTop += inserted;
            for (int copy = 0; copy < count; copy++)
            {
                for (int r = 0; r < source.RowCount; r++)
                {
                    int targetRow = firstRow + copy * source.RowCount + r;
                    CopyCells(sheet, sourceTop + r, targetRow, source.Left - 1, source.Right - 1, destCol - source.Left);
                }
            }
            MarkChanged();
        }

        /// <summary>
        /// Deletes the range on the active sheet. As ShiftRangeDown asks, only the cells in the range's columns below it
        /// move up; cells in other columns stay (see ShiftCells).
        /// </summary>
        public void DeleteRange(TXlsCellRange range, TFlxInsertMode insertMode)
        {
            ShiftCells(GetSheet(ActiveSheet), range.Bottom, range.Left - 1, range.Right - 1, -range.RowCount);
            MarkChanged();
        }

        /// <summary>
        /// Moves the cells of the columns left to right (0-based) from row first (0-based) down by rows; a negative
        /// rows moves them up over the cells of the rows above first, which are deleted. The cells left free are
        /// cleared. References to the moved cells, in every formula and defined name, follow them; those to deleted
        /// cells become #REF!; a block whose columns all move grows or shrinks with the rows inserted or deleted within
        /// it. A block that moves only in part, and what is not a cell (comments, merged cells, conditional formats,
        /// validation), stays.
        /// </summary>
        private void ShiftCells(ISheet sheet, int first, int left, int right, int rows)
        {
            ShiftReferences(first, left, right, rows);
            int last = sheet.LastRowNum;
            for (int r = first + Math.Min(rows, 0); r < first; r++)
            {
                var row = sheet.GetRow(r);
                for (int c = left; c <= right && row != null; c++)
                {
                    var cell = row.GetCell(c);
                    if (cell != null) row.RemoveCell(cell);
                }
            }
            for (int i = first; i <= last; i++)
            {
                int r = rows > 0 ? last + first - i : i;
                var from = sheet.GetRow(r);
                if (from == null) continue;
                var to = sheet.GetRow(r + rows) ?? sheet.CreateRow(r + rows);
                for (int c = left; c <= right; c++)
                {
                    var cell = from.GetCell(c);
                    var existing = to.GetCell(c);
                    if (existing != null) to.RemoveCell(existing);
                    if (cell == null) continue;
                    var moved = to.CreateCell(c);
                    moved.CellStyle = cell.CellStyle;
                    if (cell.CellType == CellType.Formula) SetFormula(moved, cell.CellFormula, cell);
                    else XlsToXlsxConverter.CopyValue(cell, moved);
                    from.RemoveCell(cell);
                }
            }
        }

        /// <summary>
        /// The reference side of ShiftCells: rewrites each formula and defined name whose references to the active
        /// sheet change.
        /// </summary>
        private void ShiftReferences(int first, int left, int right, int rows)
        {
            string shifted = GetSheetName(ActiveSheet);
            for (int sheet = 1; sheet <= SheetCount; sheet++)
            {
                foreach (IRow row in GetSheet(sheet))
                {
                    foreach (ICell cell in row)
                    {
                        if (cell.CellType != CellType.Formula) continue;
                        string formula = ShiftReferences(cell.CellFormula, FormulaType.Cell, sheet - 1, shifted, first, left, right, rows);
                        if (formula != null) SetFormula(cell, formula, cell);
                    }
                }
            }
            foreach (var name in Workbook.GetAllNames())
            {
                if (string.IsNullOrEmpty(name.RefersToFormula)) continue;
                string formula = ShiftReferences(name.RefersToFormula, FormulaType.NamedRange, name.SheetIndex, shifted, first, left, right, rows);
                if (formula != null) name.RefersToFormula = formula;
            }
        }

        /// <summary>
        /// Writes the formula into the cell with the result that the source cell stores, which FlexCel keeps until the
        /// workbook is recalculated.
        /// </summary>
        private static void SetFormula(ICell cell, string formula, ICell source)
        {
            var type = source.CachedFormulaResultType;
            var result = ReadCachedResult(source);
            cell.SetCellFormula(formula);
            if (result == null) return;
            if (type == CellType.Error) cell.SetCellErrorValue(FormulaError.ForString((string)result).Code);
            else if (result is double number) cell.SetCellValue(number);
            else if (result is bool flag) cell.SetCellValue(flag);
            else cell.SetCellValue((string)result);
        }

        /// <summary>
        /// The formula, standing on the sheet (0-based; -1 for none), with its references to the shifted sheet moved as
        /// ShiftCells moves the cells; null when none changes.
        /// </summary>
        private string ShiftReferences(string formula, FormulaType type, int sheet, string shifted, int first, int left, int right, int rows)
        {
            var ptgs = FormulaParser.Parse(formula, ParsingWorkbook, type, sheet);
            string own = sheet < 0 ? null : GetSheetName(sheet + 1);
            int from = first + Math.Min(rows, 0), lastRow = Workbook.SpreadsheetVersion.LastRowIndex;
            bool changed = false;
            for (int i = 0; i < ptgs.Length; i++)
            {
                if ((SheetOf(ptgs[i]) ?? own) != shifted) continue;
                switch (ptgs[i])
                {
                    case RefPtgBase reference when reference.Column >= left && reference.Column <= right && reference.Row >= from:
                        if (reference.Row < first) ptgs[i] = new RefErrorPtg();
                        else reference.Row += rows;
                        changed = true;
                        break;
                    case AreaPtgBase area when area.FirstColumn >= left && area.LastColumn <= right && area.LastRow >= from
                        && !(area.FirstRow == 0 && area.LastRow == lastRow):
                        if (area.FirstRow >= from && area.LastRow < first) ptgs[i] = new AreaErrPtg();
                        else
                        {
                            area.LastRow = area.LastRow >= first ? area.LastRow + rows : from - 1;
                            if (area.FirstRow >= first) area.FirstRow += rows;
                            else if (area.FirstRow > from) area.FirstRow = from;
                        }
                        changed = true;
                        break;
                }
            }
            return changed ? FormulaRenderer.ToFormulaString((IFormulaRenderingWorkbook)ParsingWorkbook, ptgs) : null;
        }

        private void CopyCells(ISheet sheet, int fromRow, int toRow, int firstCol, int lastCol, int colOffset)
        {
            var source = sheet.GetRow(fromRow);
            var target = sheet.GetRow(toRow) ?? sheet.CreateRow(toRow);
            if (source != null) target.Height = source.Height;
            for (int c = firstCol; c <= lastCol; c++)
            {
                var from = source?.GetCell(c);
                var existing = target.GetCell(c + colOffset);
                if (from == null)
                {
                    if (existing != null) target.RemoveCell(existing);
                    continue;
                }
                var to = existing ?? target.CreateCell(c + colOffset);
                to.SetBlank();
                to.CellStyle = from.CellStyle;
                XlsToXlsxConverter.CopyValue(from, to, formula => MoveFormula(formula, ActiveSheet, toRow - fromRow, colOffset));
            }
        }

        #endregion

        #region Defined names

        /// <summary>
        /// The 1-based index of the name defined for the sheet (1-based; 0 for the workbook), or -1.
        /// </summary>
        public int FindNamedRange(string name, int sheet)
        {
            var names = Workbook.GetAllNames();
            for (int i = 0; i < names.Count; i++)
            {
                var candidate = names[i];
                bool scopeMatches = sheet == 0 ? candidate.SheetIndex < 0 : candidate.SheetIndex == sheet - 1;
                if (scopeMatches && TXlsNamedRange.SameName(candidate.NameName, name)) return i + 1;
            }
            return -1;
        }

        public TXlsNamedRange GetNamedRange(int index)
        {
            return ToNamedRange(Workbook.GetAllNames()[index - 1]);
        }

        /// <summary>
        /// The name defined for the sheet (1-based; 0 for the workbook), or null.
        /// </summary>
        public TXlsNamedRange GetNamedRange(string name, int sheet)
        {
            int index = FindNamedRange(name, sheet);
            return index < 1 ? null : GetNamedRange(index);
        }

        /// <summary>
        /// Reads the block a name refers to. A name that is not one block, such as a constant, throws an
        /// ArgumentException.
        /// </summary>
        private TXlsNamedRange ToNamedRange(IName name)
        {
            string refersTo = name.RefersToFormula;
            if (!TCellAddress.TryParseSheet(refersTo, out string sheetName, out string local))
                throw new ArgumentException("Name is not a range: " + name.NameName);
            var block = new TXlsCellRange(local);
            int sheet = sheetName != null ? GetSheetIndex(sheetName, true) : name.SheetIndex >= 0 ? name.SheetIndex + 1 : ActiveSheet;
            return new TXlsNamedRange
            {
                SheetIndex = sheet,
                CellRef = refersTo,
                Top = block.Top,
                Left = block.Left,
                Bottom = block.Bottom,
                Right = block.Right
            };
        }

        #endregion

        #region Tables

        /// <summary>
        /// Adds a table on the active sheet, with the column names taken from its first row. Only xlsx workbooks
        /// hold tables.
        /// </summary>
        public void AddTable(TTableDefinition table)
        {
            if (!(GetSheet(ActiveSheet) is XSSFSheet sheet)) throw new NotSupportedException("Tables need an xlsx workbook");
            var added = sheet.CreateTable();
            added.Name = table.Name;
            added.DisplayName = table.Name;
            var ct = added.GetCTTable();
            ct.@ref = table.Range.ToA1();
            ct.headerRowCount = table.HasHeaderRow ? 1u : 0u;
            ct.tableColumns = new CT_TableColumns { tableColumn = new System.Collections.Generic.List<CT_TableColumn>() };
            for (int c = table.Range.Left; c <= table.Range.Right; c++)
            {
                var header = table.HasHeaderRow ? GetCell(ActiveSheet, table.Range.Top, c, false)?.ToString() : null;
                ct.tableColumns.tableColumn.Add(new CT_TableColumn { id = (uint)(c - table.Range.Left + 1), name = string.IsNullOrEmpty(header) ? "Column" + (c - table.Range.Left + 1) : header });
            }
            ct.tableColumns.count = (uint)ct.tableColumns.tableColumn.Count;
            if (table.HasAutofilter) ct.autoFilter = new CT_AutoFilter { @ref = ct.@ref };
            MarkChanged();
        }

        public TTableDefinition GetTable(string name)
        {
            var table = Tables().FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
            return table == null ? null : ToDefinition(table);
        }

        /// <summary>
        /// Changes the range of the table with the definition's name.
        /// </summary>
        public void SetTable(TTableDefinition table)
        {
            var existing = Tables().FirstOrDefault(t => string.Equals(t.Name, table.Name, StringComparison.OrdinalIgnoreCase))
                ?? throw new ArgumentException("Table not found: " + table.Name);
            string reference = table.Range.ToA1();
            existing.SetCellReferences(new AreaReference(reference, Workbook.SpreadsheetVersion));
            if (existing.GetCTTable().autoFilter != null) existing.GetCTTable().autoFilter.@ref = reference;
            MarkChanged();
        }

        /// <summary>
        /// NPOI can't remove a table from a sheet, so the stand-in refuses.
        /// </summary>
        public void DeleteTable(string name)
        {
            throw new NotSupportedException("Deleting tables is not supported by the FlexCel stand-in");
        }

        public TTableDefinition GetTableAtCell(int sheet, int row, int col)
        {
            if (!(GetSheet(sheet) is XSSFSheet xssfSheet)) return null;
            var table = xssfSheet.GetTables().FirstOrDefault(t => t.StartRowIndex <= row - 1 && row - 1 <= t.EndRowIndex && t.StartColIndex <= col - 1 && col - 1 <= t.EndColIndex);
            return table == null ? null : ToDefinition(table);
        }

        private System.Collections.Generic.IEnumerable<XSSFTable> Tables()
        {
            return Enumerable.Range(0, SheetCount).Select(Workbook.GetSheetAt).OfType<XSSFSheet>().SelectMany(s => s.GetTables());
        }

        private static TTableDefinition ToDefinition(XSSFTable table)
        {
            return new TTableDefinition
            {
                Name = table.Name,
                HasHeaderRow = table.HeaderRowCount > 0,
                HasAutofilter = table.GetCTTable().autoFilter != null,
                Range = new TXlsCellRange(table.StartRowIndex + 1, table.StartColIndex + 1, table.EndRowIndex + 1, table.EndColIndex + 1)
            };
        }

        #endregion

        #region Data validation

        /// <summary>
        /// The data validation of a cell on the active sheet, or null. Formulas are written as for A1 (see
        /// TDataValidationInfo).
        /// </summary>
        public TDataValidationInfo GetDataValidation(int row, int col)
        {
            var sheet = GetSheet(ActiveSheet);
            foreach (var validation in sheet.GetDataValidations())
            {
                var regions = validation.Regions.CellRangeAddresses;
                if (!regions.Any(r => r.IsInRange(row - 1, col - 1))) continue;
                var constraint = validation.ValidationConstraint;
                var info = new TDataValidationInfo
                {
                    ValidationType = (TDataValidationDataType)constraint.GetValidationType(),
                    Condition = (TDataValidationConditionType)constraint.Operator,
                    IgnoreEmptyCells = validation.EmptyCellAllowed,
                    ShowErrorBox = validation.ShowErrorBox,
                    ErrorIcon = (TDataValidationIcon)validation.ErrorStyle,
                    ErrorBoxCaption = validation.ErrorBoxTitle,
                    ErrorBoxText = validation.ErrorBoxText,
                    ShowInputBox = validation.ShowPromptBox,
                    InputBoxCaption = validation.PromptBoxTitle,
                    InputBoxText = validation.PromptBoxText
                };
                if (constraint.ExplicitListValues != null)
                {
                    info.ExplicitList = true;
                    info.FirstFormula = "\"" + string.Join("\0", constraint.ExplicitListValues.Select(v => v.Replace("\"", "\"\""))) + "\"";
                    return info;
                }
                // Excel keeps the formulas for the top-left cell of the first region.
                int top = regions[0].FirstRow, left = regions[0].FirstColumn;
                if (!string.IsNullOrEmpty(constraint.Formula1)) info.FirstFormula = MoveFormula(constraint.Formula1, ActiveSheet, -top, -left);
                if (!string.IsNullOrEmpty(constraint.Formula2)) info.SecondFormula = MoveFormula(constraint.Formula2, ActiveSheet, -top, -left);
                return info;
            }
            return null;
        }

        #endregion
    }
}
