using System;
using System.Globalization;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// True for null, false for any other value.
  /// </summary>
  public class NullToTrueConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value == null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
