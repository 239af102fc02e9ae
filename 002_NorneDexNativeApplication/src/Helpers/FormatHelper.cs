using System;
using System.Globalization;

namespace NorneDex.Native.Application.Helpers
{
    /// <summary>
    /// Date texts in the format of the current culture.
    /// </summary>
    public static class FormatHelper
    {
        /// <summary>
        /// The date only, e.g. "3/14/2024" in an English culture.
        /// </summary>
        public static string FormatDateShort(DateTime date)
        {
            return date.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The date and the time of day, e.g. "3/14/2024 4:05 PM" in an English culture.
        /// </summary>
        public static string FormatDateFull(DateTime date)
        {
            return date.ToString("g", CultureInfo.CurrentCulture);
        }
    }
}
