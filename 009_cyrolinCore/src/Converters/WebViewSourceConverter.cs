/*
 * One-way converter that passes a string to WebViewSourceHelper.GetSource; a value that is not a
 * string arrives there as null.
 */
using System;
using System.Globalization;
using cyrolin.Core.Helpers;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Turns an address into a web view source.
  /// </summary>
  public class WebViewSourceConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return WebViewSourceHelper.GetSource(value as string);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Converting back throws, so only one-way bindings work.
      throw new NotImplementedException();
    }
  }
}
