using System;
using System.Globalization;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Gives the converter parameter in place of a null or empty value.
  /// </summary>
  public class FallbackConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value == null || value as string == string.Empty)
      {
        return parameter;
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
