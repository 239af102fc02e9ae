/*
 * Works with FlexCel XlsFile workbooks: it builds one-sheet workbooks from jagged arrays or
 * dictionaries, placing zero-based positions at one-based rows and columns, and saves a workbook
 * as xlsx bytes. NormalizeValue maps numbers of different CLR types to double so they compare
 * equal. The internal parsers turn spreadsheet serial numbers into NodaTime dates, times and
 * date-times. TryParseLocalDateTime splits a value into whole days for TryParseLocalDate and a day
 * fraction for TryParseLocalTime. XlsFileEqualityComparer compares two workbooks cell by cell.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FlexCel.Core;
using FlexCel.XlsAdapter;
using NodaTime;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets;

namespace NorneDex.Shared.DAL.FlexCel.Utils
{
    public static class XlsFileHelper
    {
        public static byte[] XlsToBytes(XlsFile xls)
        {
            if (xls == null)
            {
                throw new ArgumentNullException(nameof(xls));
            }

            // Saves as xlsx into memory and returns a copy of the stream's bytes.
            using (var ms = new MemoryStream())
            {
                xls.Save(ms, TFileFormats.Xlsx);
                return ms.ToArray();
            }
        }

        public static byte[] ToBytes(this XlsFile xls)
        {
            return XlsToBytes(xls);
        }

        public static XlsFile GenerateXls()
        {
            // An empty array yields a new workbook with one empty sheet.
            return GenerateXls(new object[][] { });
        }

        public static XlsFile GenerateXls(object[][] sheet)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException(nameof(sheet));
            }


            var xls = new XlsFile(true);
            // NewFile(1) starts a fresh file with one sheet, and every value below goes into that
            // sheet.
            xls.NewFile(1);

            // Element [r][c] goes to row r + 1, column c + 1. Rows may differ in length, and a
            // null element is passed to SetCellValue unchanged.
            for (int i = 1; i <= sheet.Length; i++)
            {
                for (int j = 1; j <= sheet[i - 1].Length; j++)
                {
                    object value = sheet[i - 1][j - 1];
                    // A DateTime is passed as its current-culture text through SetCellFromString,
                    // so the library interprets the text instead of receiving the DateTime object.
                    if (value is DateTime dateTime)
                    {
                        xls.SetCellFromString(i, j, dateTime.ToString());
                    }
                    else
                    {
                        xls.SetCellValue(i, j, value);
                    }
                }
            }


            return xls;
        }

        /// <summary>
        /// columns are the dictionary keys, rows form the dictionary values
        /// </summary>
        public static XlsFile GenerateXls(Dictionary<int, object>[] sheet)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException(nameof(sheet));
            }

            // Only the smallest key of each non-empty row is checked, which is enough to reject
            // any negative column. Empty rows are allowed and leave their sheet row blank.
            if (sheet
                .Where(d => d.Count > 0)
                .Select(d => d.Keys.Min())
                .Any(i => i < 0))
            {
                throw new ArgumentOutOfRangeException(nameof(sheet), "Illegal columns in rows");
            }

            var xls = new XlsFile(true);
            xls.NewFile(1);

            for (int i = 0; i < sheet.Length; i++)
            {
                foreach (var j in sheet[i].Keys)
                {
                    // Array position i and key j land at row i + 1, column j + 1, so key 0 in
                    // sheet[1] goes to A2.
                    xls.SetCellValue(i + 1, j + 1, sheet[i][j]);
                }
            }

            return xls;
        }

        /// <summary>
        /// rows form the dictionary keys, columns are the dictionary values keys
        /// </summary>
        public static XlsFile GenerateXls(Dictionary<int, Dictionary<int, object>> sheet)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException(nameof(sheet));
            }

            // Negative row keys and negative column keys are rejected. Keys need not be
            // contiguous, so gaps become blank rows or cells.
            if (sheet.Count > 0 && sheet.Keys.Min() < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(sheet), "Illegal rows in sheet");
            }

            if (sheet
                .Where(kvp => kvp.Value.Count > 0)
                .Select(kvp => kvp.Value.Keys.Min())
                .Any(i => i < 0))
            {
                throw new ArgumentOutOfRangeException(nameof(sheet), "Illegal columns in rows");
            }

            var xls = new XlsFile(true);
            xls.NewFile(1);

            foreach (var i in sheet.Keys)
            {
                foreach (var j in sheet[i].Keys)
                {
                    xls.SetCellValue(i + 1, j + 1, sheet[i][j]);
                }
            }

            return xls;
        }

        /// <summary>
        /// normalize value by converting numbers to double
        /// </summary>
        public static object NormalizeValue(object value)
        {
            // 5 and 5.0 both become the double 5.0, so object.Equals treats them as equal.
            if (value is int intValue)
            {
                return (double) intValue;
            }

            if (value is long longValue)
            {
                return (double) longValue;
            }

            if (value is float floatValue)
            {
                return (double) floatValue;
            }

            if (value is decimal decimalValue)
            {
                return (double) decimalValue;
            }

            // An empty string becomes null, so it compares equal to an empty cell. Other types,
            // including short, byte and non-empty strings, are returned unchanged.
            if (value is string stringValue && stringValue == string.Empty)
            {
                return null;
            }

            return value;
        }

        [Obsolete("use IWorkbook")]
        internal static bool TryParseLocalTime(object value, out LocalTime localTime)
        {
            localTime = default(LocalTime);

            if (value == null)
            {
                return false;
            }

            double fractionalComponent;
            try
            {
                fractionalComponent = Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return false;
            }

            // Accepts only a day fraction from 0 to 1.
            if (fractionalComponent < 0
                || fractionalComponent > 1)
            {
                return false;
            }

            var i = Duration.FromMilliseconds(1);
            var ticksOfMs = i.BclCompatibleTicks;
            // Rounds to the nearest millisecond. A day is 86,400,000 ms of 10,000 ticks each, so
            // 0.5 gives 43,200,000 ms, which is 12:00:00.
            var ticks = (long) Math.Round(Duration.FromDays(1).BclCompatibleTicks / ticksOfMs * fractionalComponent) * ticksOfMs;
            // 1, or a fraction that rounds up to it, is a full day: 24:00 is no time of day.
            if (ticks >= Duration.FromDays(1).BclCompatibleTicks)
            {
                return false;
            }

            localTime = LocalTime.FromTicksSinceMidnight(ticks);

            return true;
        }

        [Obsolete("use IWorkbook")]
        internal static LocalTime ParseLocalTime(object value)
        {
            // Same rules as the matching TryParse method; each Parse method throws
            // SpreadsheetInterpretationException where TryParse would return false.
            if (TryParseLocalTime(value, out var localTime))
            {
                return localTime;
            }

            throw new SpreadsheetInterpretationException("could not parse time");
        }

        [Obsolete("use IWorkbook")]
        internal static bool TryParseLocalDate(object value, out LocalDate localDate)
        {
            localDate = default(LocalDate);

            if (value == null)
            {
                return false;
            }

            int icDays;
            try
            {
                // Convert.ToInt32 rounds a fractional value to the nearest whole number, with ties
                // to even, so 45000.7 counts as day 45001. Values outside the int range fail the
                // parse.
                icDays = Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return false;
            }

            // Day 0 maps to 1899-12-30, as Excel's serial dates do from 1900-03-01 on, so 45000
            // gives 2023-03-15; negative numbers give dates before 1900.
            localDate = new LocalDate(1899, 12, 30)
                .PlusDays(icDays);

            return true;
        }

        [Obsolete("use IWorkbook")]
        internal static LocalDate ParseLocalDate(object value)
        {
            if (TryParseLocalDate(value, out var localDate))
            {
                return localDate;
            }

            throw new SpreadsheetInterpretationException("could not parse date");
        }

        [Obsolete("use IWorkbook")]
        internal static bool TryParseLocalDateTime(object value, out LocalDateTime localDateTime)
        {
            localDateTime = default(LocalDateTime);

            if (value == null)
            {
                return false;
            }

            double icDays;
            try
            {
                icDays = Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return false;
            }

            // The cast truncates toward zero and the fraction is taken as an absolute value. So
            // 45000.25 becomes day 45000 at 06:00, and -1.25 becomes day -1 at 06:00.
            var dateComponent = (int) icDays;
            double fractionalComponent = Math.Abs(icDays - dateComponent);
            if (!TryParseLocalDate(dateComponent, out var localDate))
            {
                return false;
            }

            // A fraction that rounds to a full day makes TryParseLocalTime fail, so the whole
            // value fails instead of rolling over to the next day.
            if (!TryParseLocalTime(fractionalComponent, out var localTime))
            {
                return false;
            }

            localDateTime = localDate + localTime;
            return true;
        }

        [Obsolete("use IWorkbook")]
        internal static LocalDateTime ParseLocalDateTime(object value)
        {
            if (TryParseLocalDateTime(value, out var localDateTime))
            {
                return localDateTime;
            }

            throw new SpreadsheetInterpretationException("could not parse datetime");
        }

        public class XlsFileEqualityComparer : IEqualityComparer<XlsFile>
        {
            /// <summary>
            /// Two nulls are equal, and one null against a workbook is not. Otherwise sheet counts
            /// must match, and every cell in the scanned area must be equal by object.Equals
            /// without NormalizeValue, so an int and a double holding the same number differ.
            /// </summary>
            public bool Equals(XlsFile expected, XlsFile actual)
            {
                if (expected == null && actual == null)
                {
                    return true;
                }

                if (expected == null || actual == null)
                {
                    return false;
                }

                if (expected.SheetCount != actual.SheetCount)
                {
                    return false;
                }

                // The scan switches sheets, so each workbook's active sheet is saved first. The
                // finally block restores both, even when a difference returns early.
                var expectedActiveSheet = expected.ActiveSheet;
                var actualActiveSheet = actual.ActiveSheet;

                try
                {
                    for (int i = 1; i <= expected.SheetCount; i++)
                    {
                        expected.ActiveSheet = i;
                        actual.ActiveSheet = i;

                        // Bounds are the larger of the two workbooks' data column and row counts
                        // on the current sheet, so extra content in either one is compared against
                        // what the other holds there.
                        for (int col = 1;
                            col <= Math.Max(expected.ColCountOnlyData, actual.ColCountOnlyData);
                            col++)
                        {
                            for (int row = 1;
                                row <= Math.Max(expected.RowCount, actual.RowCount);
                                row++)
                            {
                                var expectedValue = expected.GetCellValue(row, col);
                                var actualValue = actual.GetCellValue(row, col);

                                if (!Equals(expectedValue, actualValue))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    actual.ActiveSheet = actualActiveSheet;
                    expected.ActiveSheet = expectedActiveSheet;
                }

                return true;
            }

            public int GetHashCode(XlsFile obj)
            {
                // Every workbook hashes to 0, so hash-based collections always fall through to
                // Equals for the cell-by-cell comparison.
                return 0;
            }
        }
    }
}
