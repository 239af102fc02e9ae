/*
 * Wraps a configuration ElementColor in a SolidColorBrush, using its ToColor conversion, so it can
 * be bound to brush-typed properties. Other values are returned as given.
 */
using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class ElementColorBrushConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementColor)
      {
        ElementColor color = (ElementColor)value;
        return new SolidColorBrush(color.ToColor());
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
