// Stands in for FlexCel's ExcelFile members that change the layout of a sheet or read its defined objects:
// inserting and deleting ranges, defined names, tables and data validation.
using System;
using System.Linq;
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
        /// Inserts count copies of the source rows at destRow on the active sheet. The stand-in moves whole rows
        /// down (not only the source's columns); references to the moved cells follow them. The copies take the
        /// source's values, formulas (relative references moved with the copy) and formats in the source's columns.
        /// </summary>
        public void InsertAndCopyRange(TXlsCellRange source, int destRow, int destCol, int count, TFlxInsertMode insertMode, TRangeCopyMode copyMode)
        {
            var sheet = GetSheet(ActiveSheet);
            int inserted = source.RowCount * count;
            int firstRow = destRow - 1;
            if (sheet.PhysicalNumberOfRows > 0 && firstRow <= sheet.LastRowNum)
                sheet.ShiftRows(firstRow, sheet.LastRowNum, inserted);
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
        /// Deletes the rows of the range on the active sheet and moves the rows below it up. The stand-in deletes whole
        /// rows (not only the range's columns); references to the moved cells follow them.
        /// </summary>
        public void DeleteRange(TXlsCellRange range, TFlxInsertMode insertMode)
        {
            var sheet = GetSheet(ActiveSheet);
            for (int r = range.Top - 1; r <= range.Bottom - 1; r++)
            {
                var row = sheet.GetRow(r);
                if (row != null) sheet.RemoveRow(row);
            }
            if (sheet.PhysicalNumberOfRows > 0 && range.Bottom <= sheet.LastRowNum)
                sheet.ShiftRows(range.Bottom, sheet.LastRowNum, -range.RowCount);
            MarkChanged();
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
