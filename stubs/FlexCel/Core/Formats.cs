// Stands in for FlexCel's cell formats and colours: TFlxFormat (number format, fill, locked flag), the fill colour
// types and TFlxNumberFormat, which turns values into the text a format shows.
using System;
using System.Globalization;
using NPOI.SS.UserModel;

namespace FlexCel.Core
{
    /// <summary>
    /// A cell format. GetFormat and GetDefaultFormat hand out copies; AddFormat stores a copy as a new format.
    /// </summary>
    public class TFlxFormat
    {
        public string Format { get; set; }

        public bool Locked { get; set; }

        public TFlxFillPattern FillPattern { get; set; } = new TFlxFillPattern();

        /// <summary>
        /// The format this one was read from; AddFormat starts from it so that fonts and borders carry over.
        /// </summary>
        internal int SourceIndex { get; set; }

        internal TFlxFormat Clone()
        {
            return new TFlxFormat
            {
                Format = Format,
                Locked = Locked,
                FillPattern = new TFlxFillPattern { FgColor = FillPattern?.FgColor ?? TExcelColor.Automatic },
                SourceIndex = SourceIndex
            };
        }
    }

    public class TFlxFillPattern
    {
        public TExcelColor FgColor { get; set; } = TExcelColor.Automatic;
    }

    /// <summary>
    /// A colour as stored in the file; Automatic means none was set.
    /// </summary>
    public struct TExcelColor
    {
        private readonly byte _r, _g, _b;

        internal TExcelColor(byte r, byte g, byte b)
        {
            _r = r;
            _g = g;
            _b = b;
            IsAutomatic = false;
        }

        internal static TExcelColor Automatic => new TExcelColor { IsAutomatic = true };

        public bool IsAutomatic { get; private set; }

        public TUIColor ToColor(ExcelFile workbook)
        {
            return IsAutomatic ? TUIColor.FromArgb(0, 0, 0) : TUIColor.FromArgb(_r, _g, _b);
        }
    }

    /// <summary>
    /// An RGB colour with alpha.
    /// </summary>
    public struct TUIColor
    {
        public byte A { get; private set; }
        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }

        public static TUIColor FromArgb(int r, int g, int b)
        {
            return new TUIColor { A = 255, R = (byte)r, G = (byte)g, B = (byte)b };
        }
    }

    /// <summary>
    /// What a conditional format changed when it was applied; the stand-in carries nothing.
    /// </summary>
    public class TDrawingConditionalFormat
    {
    }

    /// <summary>
    /// Excel number formats: the regional date formats, percent detection and formatting a value as a format shows it.
    /// </summary>
    public static class TFlxNumberFormat
    {
        /// <summary>
        /// The current culture's short date as an Excel format, such as "m/d/yyyy".
        /// </summary>
        public static string RegionalDateString => CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLowerInvariant();

        /// <summary>
        /// The current culture's short date and short time as an Excel format, such as "m/d/yyyy h:mm AM/PM".
        /// </summary>
        public static string RegionalDateTimeString
        {
            get
            {
                var time = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern.ToLowerInvariant();
                time = time.Contains("tt") ? time.Replace("tt", "AM/PM") : time.Replace("t", "A/P");
                return RegionalDateString + " " + time;
            }
        }

        /// <summary>
        /// Counts the '%' signs of the format from position start on, leaving out quoted text and escaped characters.
        /// </summary>
        public static int PercentCount(int start, string format)
        {
            if (string.IsNullOrEmpty(format)) return 0;
            int count = 0;
            bool quoted = false;
            for (int i = Math.Max(0, start); i < format.Length; i++)
            {
                char c = format[i];
                if (c == '"') quoted = !quoted;
                else if (!quoted && (c == '\\' || c == '_' || c == '*')) i++;
                else if (!quoted && c == '%') count++;
            }
            return count;
        }

        /// <summary>
        /// The text the format shows for the value, in the current culture: numbers and dates through the format,
        /// booleans as TRUE/FALSE, text as it is, and nothing for null.
        /// </summary>
        public static string FormatValue(object value, string format, ExcelFile workbook)
        {
            if (value == null) return string.Empty;
            if (value is TFormula formula) value = formula.Result;
            if (value is TRichString richString) return richString.Value;
            if (value is string text) return text;
            if (value is bool b) return b ? "TRUE" : "FALSE";
            bool dates1904 = workbook != null && workbook.OptionsDates1904;
            if (value is DateTime dateTime)
            {
                if (!FlxDateTime.TryToOADate(dateTime, dates1904, out double serial)) return dateTime.ToString(CultureInfo.CurrentCulture);
                value = serial;
            }
            if (value is IConvertible convertible && IsNumber(value))
            {
                double number = convertible.ToDouble(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(format)) format = "General";
                var formatter = new DataFormatter(CultureInfo.CurrentCulture);
                return formatter.FormatRawCellContents(number, BuiltinFormats.GetBuiltinFormat(format), format, dates1904);
            }
            return value.ToString();
        }

        internal static bool IsNumber(object value)
        {
            return value is double || value is float || value is int || value is long || value is short
                || value is byte || value is decimal || value is uint || value is ulong || value is ushort || value is sbyte;
        }
    }
}
