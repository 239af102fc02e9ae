using System;
using System.Globalization;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Clamps a number at zero, so a negative size becomes 0; other values pass through.
  /// </summary>
  public class NonNegativeDoubleConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is double)
      {
        return Math.Max((double)value, 0);
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
