using System;
using System.Globalization;
using Sharpnado.Shades;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Turns the has-shadow switch into the shades to cast: one shade when true, none otherwise.
  /// </summary>
  public class ShadeConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is bool && (bool)value)
      {
        return new[] { new Shade() };
      }
      return new Shade[0];
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
