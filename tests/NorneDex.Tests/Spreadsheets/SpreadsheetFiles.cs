/*
 * Builds workbook files in memory with NPOI and parses them through the workbook service under
 * test. Create fills a fresh workbook through a callback, stores the formula results and returns
 * the bytes. Open turns those bytes into the shared workbook interface. Cell and Format are
 * helpers for the callbacks, and Calculation is the sample file that several tests share.
 */
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;

namespace NorneDex.Tests.Spreadsheets
{
    /// <summary>
    /// Builds workbook files with NPOI, as Excel would save them, and opens them through 006.
    /// </summary>
    internal static class SpreadsheetFiles
    {
        public static byte[] Create(bool xlsx, Action<IWorkbook> fill)
        {
            // True gives an .xlsx workbook of zipped XML, and false gives the older binary .xls
            // one, so the tests can check both formats.
            IWorkbook workbook = xlsx ? new XSSFWorkbook() : new HSSFWorkbook();
            fill(workbook);
            // Excel stores each formula's result; so do these files.
            workbook.GetCreationHelper().CreateFormulaEvaluator().EvaluateAll();
            var stream = new MemoryStream();
            workbook.Write(stream, true);
            return stream.ToArray();
        }

        public static Shared.DAL.Spreadsheets.IWorkbook Open(byte[] bytes)
        {
            return new XlsFileWorkbookService().ParseXlsFile(bytes);
        }

        /// <summary>
        /// Parses an A1 address into a zero-based row and column, so "B3" becomes row 2, column 1.
        /// It creates the row and the cell only when they are missing, so later calls return the
        /// same cell.
        /// </summary>
        public static ICell Cell(this ISheet sheet, string address)
        {
            var reference = new CellReference(address);
            var row = sheet.GetRow(reference.Row) ?? sheet.CreateRow(reference.Row);
            return row.GetCell(reference.Col) ?? row.CreateCell(reference.Col);
        }

        public static ICellStyle Format(this IWorkbook workbook, string format)
        {
            var style = workbook.CreateCellStyle();
            style.DataFormat = workbook.CreateDataFormat().GetFormat(format);
            return style;
        }

        /// <summary>
        /// Sheet "Calc": A1 "Price", B1 3.5 as 0.00, B2 =B1*2 as 0.00, B3 the date 2023-03-15 as yyyy-mm-dd.
        /// </summary>
        public static byte[] Calculation(bool xlsx)
        {
            return Create(xlsx, workbook =>
            {
                var sheet = workbook.CreateSheet("Calc");
                var money = workbook.Format("0.00");
                sheet.Cell("A1").SetCellValue("Price");
                sheet.Cell("B1").SetCellValue(3.5);
                sheet.Cell("B1").CellStyle = money;
                sheet.Cell("B2").SetCellFormula("B1*2");
                sheet.Cell("B2").CellStyle = money;
                // B3 holds a plain number, and only the date format set on the next line makes its
                // text read as a date.
                sheet.Cell("B3").SetCellValue(45000);
                sheet.Cell("B3").CellStyle = workbook.Format("yyyy-mm-dd");
            });
        }
    }
}
