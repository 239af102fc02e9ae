using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Turns a configured number format into the label format the platform charts understand: a
  /// pattern of digits (#, 0), grouping, decimal point and percent. Standard formats (N, F, P, C
  /// with an optional number of decimals) are spelled out in the current culture; a format that is
  /// already such a pattern passes through; any other format gives null, and the chart then formats
  /// its labels itself.
  /// </summary>
  public class NativeNumberFormatConverter : IValueConverter
  {
    private static readonly Regex StandardFormat = new Regex(@"^([CcFfNnPp])(\d{0,2})$");
    private static readonly Regex NativePattern = new Regex(@"^[#0,.%]+$");

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return GetNativeNumberFormat(value as string);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }

    /// <summary>
    /// For example "N2" gives "#,##0.00", "P0" gives "#,##0%" and "#,##0.0" stays as it is.
    /// </summary>
    public static string GetNativeNumberFormat(string numberFormat)
    {
      if (string.IsNullOrEmpty(numberFormat))
      {
        return null;
      }

      if (NativePattern.IsMatch(numberFormat))
      {
        return numberFormat;
      }

      var match = StandardFormat.Match(numberFormat);
      if (!match.Success)
      {
        return null;
      }

      var info = NumberFormatInfo.CurrentInfo;
      var precision = match.Groups[2].Length > 0 ? (int?)int.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture) : null;
      switch (char.ToUpperInvariant(match.Groups[1].Value[0]))
      {
        case 'N':
          return "#,##0" + Decimals(precision ?? info.NumberDecimalDigits);
        case 'F':
          return "0" + Decimals(precision ?? info.NumberDecimalDigits);
        case 'P':
          return "#,##0" + Decimals(precision ?? info.PercentDecimalDigits) + "%";
        default:
          var amount = "#,##0" + Decimals(precision ?? info.CurrencyDecimalDigits);
          switch (info.CurrencyPositivePattern)
          {
            case 0: return info.CurrencySymbol + amount;
            case 1: return amount + info.CurrencySymbol;
            case 2: return info.CurrencySymbol + " " + amount;
            default: return amount + " " + info.CurrencySymbol;
          }
      }
    }

    private static string Decimals(int count)
    {
      return count > 0 ? "." + new string('0', count) : string.Empty;
    }
  }
}
