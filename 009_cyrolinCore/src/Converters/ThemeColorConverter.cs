using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Picks DarkColor for the dark theme and LightColor for any other theme; the theme may come as
  /// the enum or as its configured name.
  /// </summary>
  public class ThemeColorConverter : IValueConverter
  {
    public Color LightColor { get; set; }

    public Color DarkColor { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementTheme theme && theme == ElementTheme.Dark
          || string.Equals(value as string, nameof(ElementTheme.Dark), StringComparison.OrdinalIgnoreCase))
      {
        return DarkColor;
      }
      return LightColor;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
