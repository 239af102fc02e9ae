/*
 * One-way binding converter from the configured ElementLineBreakMode to the Forms LineBreakMode.
 */
using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Maps the configured line break mode to the Forms one.
  /// </summary>
  public class ElementLineBreakModeConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementLineBreakMode)
      {
        ElementLineBreakMode lineBreakMode = (ElementLineBreakMode)value;
        switch (lineBreakMode)
        {
          case ElementLineBreakMode.TailTruncation: return LineBreakMode.TailTruncation;
          // Every mode other than TailTruncation wraps at word boundaries.
          default: return LineBreakMode.WordWrap;
        }
      }
      // Values that are not ElementLineBreakMode, including null, are returned unchanged.
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Only one-way bindings work, because converting back throws.
      throw new NotImplementedException();
    }
  }
}
