/*
 * Multiplies a Color's alpha by the Opacity setting in one-way bindings. Any value that is not a
 * Color is passed through unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class AddOpacityConverter : IValueConverter
  {
    public double Opacity { get; set; } = 1;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is Color)
      {
        var color = (Color)value;
        // An out-of-range Opacity is clamped by writing it back to the property, so 1.5 becomes 1
        // for this call and every later one. A value of 0.5 halves the color's alpha.
        if (Opacity < 0)
          Opacity = 0;
        if (Opacity > 1)
          Opacity = 1;
        return color.MultiplyAlpha(Opacity);
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
