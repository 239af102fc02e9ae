/*
 * One-way binding converter from the configured ElementFontStyle to Forms FontAttributes.
 */
using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Maps the configured font style to font attributes.
  /// </summary>
  public class ElementFontStyleConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementFontStyle)
      {
        ElementFontStyle fontStyle = (ElementFontStyle)value;
        switch (fontStyle)
        {
          case ElementFontStyle.Bold: return FontAttributes.Bold;
          case ElementFontStyle.Italic: return FontAttributes.Italic;
          // Any other style value falls back to None, so the text is neither bold nor italic.
          default: return FontAttributes.None;
        }
      }
      // Values that are not ElementFontStyle, including null, are returned unchanged.
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only one-way bindings work, because a binding that converts back would throw here.
      throw new NotImplementedException();
    }
  }
}
