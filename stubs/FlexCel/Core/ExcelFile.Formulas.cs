// Stands in for FlexCel's ExcelFile formula members: recalculating the workbook or a cell, evaluating a formula or
// a range expression for a cell, and the tokens of a cell's formula. NPOI's formula parser and evaluator do the work.
using System;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace FlexCel.Core
{
    public abstract partial class ExcelFile
    {
        private IFormulaEvaluator _evaluator;
        private IFormulaParsingWorkbook _parsingWorkbook;

        private IFormulaEvaluator Evaluator
        {
            get
            {
                if (_evaluator == null)
                {
                    _evaluator = Workbook.GetCreationHelper().CreateFormulaEvaluator();
                    _evaluator.IgnoreMissingWorkbooks = true;
                }
                return _evaluator;
            }
        }

        private IFormulaParsingWorkbook ParsingWorkbook => _parsingWorkbook ??= Workbook is HSSFWorkbook
            ? HSSFEvaluationWorkbook.Create(Workbook)
            : XSSFEvaluationWorkbook.Create(Workbook);

        private void ResetFormulaState()
        {
            _evaluator = null;
            _parsingWorkbook = null;
            _derivedFormats.Clear();
        }

        /// <summary>
        /// Calculates every formula and stores the results. Unless forced, only a workbook changed since the last
        /// recalculation is calculated. A formula NPOI can't calculate keeps its stored result.
        /// </summary>
        public void Recalc(bool forced)
        {
            if (Workbook == null || (!forced && !_changed)) return;
            Evaluator.ClearAllCachedResultValues();
            EvaluateAll(Workbook, Evaluator);
            _changed = false;
        }

        /// <summary>
        /// Calculates one formula cell and stores its result; other cells are read as they are now.
        /// </summary>
        public void RecalcCell(int sheet, int row, int col, bool forced)
        {
            var cell = GetCell(sheet, row, col, false);
            if (cell == null || cell.CellType != CellType.Formula) return;
            Evaluator.ClearAllCachedResultValues();
            EvaluateFormulaCell(Evaluator, cell);
        }

        /// <summary>
        /// Evaluates a formula written for cell A1 as if it stood in the given cell: its relative references move by
        /// the cell's distance from A1. The result is a double, string, bool, error text or null.
        /// </summary>
        public object RecalcRelativeFormula(int sheet, int row, int col, string formula)
        {
            return EvaluateAside(sheet, MoveFormula(formula, sheet, row - 1, col - 1));
        }

        /// <summary>
        /// Evaluates a formula on the active sheet, outside any cell. Values are always read as they are now, so
        /// forced changes nothing.
        /// </summary>
        public object RecalcExpression(string formula, bool forced)
        {
            return EvaluateAside(ActiveSheet, TrimEquals(formula));
        }

        /// <summary>
        /// Resolves a range expression (a reference or a defined name; the stand-in does not calculate formulas
        /// that return references) written for cell (row, col) and copied deltaRow rows and deltaCol columns away.
        /// Returns its block with the sheet named in its addresses. forced and relative change nothing in the
        /// stand-in.
        /// </summary>
        public TCellAddressRange[] RecalcRange(int sheet, int row, int col, int deltaRow, int deltaCol, string formula, bool forced, bool relative)
        {
            string moved = MoveFormula(formula, sheet, row - 1 + deltaRow, col - 1 + deltaCol);
            return ResolveRange(moved, sheet, 0);
        }

        /// <summary>
        /// The tokens of a cell's formula, or null when the cell holds no formula: cell and range references,
        /// functions, and a plain TBaseParsedToken for anything else.
        /// </summary>
        public TBaseParsedToken[] GetFormulaTokens(int sheet, int row, int col)
        {
            var cell = GetCell(sheet, row, col, false);
            if (cell == null || cell.CellType != CellType.Formula) return null;
            var ptgs = FormulaParser.Parse(cell.CellFormula, ParsingWorkbook, FormulaType.Cell, sheet - 1);
            return ptgs.Select(ToToken).ToArray();
        }

        /// <summary>
        /// Moves the relative references of a formula by rows and columns; references that run past the sheet's
        /// edge wrap around, as when a formula written for A1 refers to cells above or left of it.
        /// </summary>
        internal string MoveFormula(string formula, int sheet, int rows, int cols)
        {
            formula = TrimEquals(formula);
            if (rows == 0 && cols == 0) return formula;
            var ptgs = FormulaParser.Parse(formula, ParsingWorkbook, FormulaType.Cell, sheet - 1);
            var version = Workbook.SpreadsheetVersion;
            int maxRows = version.MaxRows, maxCols = version.MaxColumns;
            int Wrap(int value, int max) => ((value % max) + max) % max;
            foreach (var ptg in ptgs)
            {
                switch (ptg)
                {
                    case RefPtgBase reference:
                        if (reference.IsRowRelative) reference.Row = Wrap(reference.Row + rows, maxRows);
                        if (reference.IsColRelative) reference.Column = Wrap(reference.Column + cols, maxCols);
                        break;
                    case AreaPtgBase area:
                        bool wholeColumns = area.FirstRow == 0 && area.LastRow == maxRows - 1;
                        bool wholeRows = area.FirstColumn == 0 && area.LastColumn == maxCols - 1;
                        if (area.IsFirstRowRelative && !wholeColumns) area.FirstRow = Wrap(area.FirstRow + rows, maxRows);
                        if (area.IsLastRowRelative && !wholeColumns) area.LastRow = Wrap(area.LastRow + rows, maxRows);
                        if (area.IsFirstColRelative && !wholeRows) area.FirstColumn = Wrap(area.FirstColumn + cols, maxCols);
                        if (area.IsLastColRelative && !wholeRows) area.LastColumn = Wrap(area.LastColumn + cols, maxCols);
                        break;
                }
            }
            return FormulaRenderer.ToFormulaString((IFormulaRenderingWorkbook)ParsingWorkbook, ptgs);
        }

        /// <summary>
        /// Evaluates a formula in a spare cell at the sheet's far corner, which is emptied again afterwards.
        /// Functions that ask for their own cell, such as ROW(), see that spare cell.
        /// </summary>
        private object EvaluateAside(int sheet, string formula)
        {
            var npoiSheet = GetSheet(sheet);
            var version = Workbook.SpreadsheetVersion;
            var row = npoiSheet.GetRow(version.LastRowIndex);
            bool newRow = row == null;
            row ??= npoiSheet.CreateRow(version.LastRowIndex);
            var cell = row.CreateCell(version.LastColumnIndex);
            try
            {
                cell.SetCellFormula(formula);
                Evaluator.ClearAllCachedResultValues();
                var result = Evaluator.Evaluate(cell);
                switch (result?.CellType)
                {
                    case CellType.Numeric:
                        return result.NumberValue;
                    case CellType.String:
                        return result.StringValue;
                    case CellType.Boolean:
                        return result.BooleanValue;
                    case CellType.Error:
                        return FormulaError.ForInt((byte)result.ErrorValue).String;
                    default:
                        return null;
                }
            }
            finally
            {
                if (newRow) npoiSheet.RemoveRow(row);
                else row.RemoveCell(cell);
                Evaluator.ClearAllCachedResultValues();
            }
        }

        /// <summary>
        /// Calculates every formula of the workbook and stores the results.
        /// </summary>
        internal static void EvaluateAll(IWorkbook workbook, IFormulaEvaluator evaluator)
        {
            foreach (ISheet sheet in workbook)
            {
                foreach (IRow row in sheet)
                {
                    foreach (ICell cell in row)
                    {
                        if (cell.CellType == CellType.Formula) EvaluateFormulaCell(evaluator, cell);
                    }
                }
            }
        }

        private static void EvaluateFormulaCell(IFormulaEvaluator evaluator, ICell cell)
        {
            try
            {
                evaluator.EvaluateFormulaCell(cell);
            }
            catch (Exception)
            {
                // Functions NPOI does not implement, and references it can't follow, keep the stored result.
            }
        }

        private TCellAddressRange[] ResolveRange(string formula, int sheet, int depth)
        {
            var ptgs = FormulaParser.Parse(formula, ParsingWorkbook, FormulaType.Cell, sheet - 1);
            if (ptgs.Length == 1)
            {
                switch (ptgs[0])
                {
                    case AreaPtgBase area:
                        string areaSheet = SheetOf(area) ?? GetSheetName(sheet);
                        return new[]
                        {
                            new TCellAddressRange(new TCellAddress(areaSheet, area.FirstRow + 1, area.FirstColumn + 1, false, false),
                                new TCellAddress(areaSheet, area.LastRow + 1, area.LastColumn + 1, false, false))
                        };
                    case RefPtgBase reference:
                        string refSheet = SheetOf(reference) ?? GetSheetName(sheet);
                        var address = new TCellAddress(refSheet, reference.Row + 1, reference.Column + 1, false, false);
                        return new[] { new TCellAddressRange(address, address) };
                    case NamePtg namePtg when depth < 10:
                        var name = Workbook.GetNameAt(namePtg.Index);
                        int nameSheet = name.SheetIndex >= 0 ? name.SheetIndex + 1 : sheet;
                        return ResolveRange(name.RefersToFormula, nameSheet, depth + 1);
                }
            }
            throw new ArgumentException("Expression is not a range: " + formula);
        }

        private TBaseParsedToken ToToken(Ptg ptg)
        {
            switch (ptg)
            {
                case RefPtgBase reference:
                    return new TTokenCellAddress(new TCellAddress(SheetOf(reference), reference.Row + 1, reference.Column + 1, !reference.IsRowRelative, !reference.IsColRelative));
                case AreaPtgBase area:
                    string sheet = SheetOf(area);
                    return new TTokenCellRange
                    {
                        Sheet1 = sheet,
                        Row1 = area.FirstRow + 1,
                        Col1 = area.FirstColumn + 1,
                        Sheet2 = area is Area3DPxg pxg && pxg.LastSheetName != null ? pxg.LastSheetName : sheet,
                        Row2 = area.LastRow + 1,
                        Col2 = area.LastColumn + 1
                    };
                case AbstractFunctionPtg function:
                    return new TTokenFunction(function.Name);
                case AttrPtg attr when attr.IsSum:
                    return new TTokenFunction("SUM");
                default:
                    return new TBaseParsedToken();
            }
        }

        /// <summary>
        /// The sheet a 3D reference names, or null for a reference on the formula's own sheet.
        /// </summary>
        private string SheetOf(Ptg ptg)
        {
            switch (ptg)
            {
                case Ref3DPxg pxg:
                    return pxg.SheetName;
                case Area3DPxg pxg:
                    return pxg.SheetName;
                case Ref3DPtg ref3D:
                    return ((IFormulaRenderingWorkbook)ParsingWorkbook).GetSheetFirstNameByExternSheet(ref3D.ExternSheetIndex);
                case Area3DPtg area3D:
                    return ((IFormulaRenderingWorkbook)ParsingWorkbook).GetSheetFirstNameByExternSheet(area3D.ExternSheetIndex);
                default:
                    return null;
            }
        }

        private static string TrimEquals(string formula)
        {
            if (formula == null) throw new ArgumentNullException(nameof(formula));
            formula = formula.Trim();
            return formula.StartsWith("=") ? formula.Substring(1) : formula;
        }
    }
}
