using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Turns a configured colour into a Forms colour; other values pass through unchanged.
  /// </summary>
  public class ElementColorConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementColor)
      {
        return ((ElementColor)value).ToColor();
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
