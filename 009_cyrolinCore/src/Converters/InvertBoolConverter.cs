/*
 * One-way negation for bindings, for example to show a view while a flag is false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Negates a boolean; other values pass through unchanged.
  /// </summary>
  public class InvertBoolConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is bool)
      {
        return !(bool)value;
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A two-way binding using this converter would throw when it writes back.
      throw new NotImplementedException();
    }
  }
}
