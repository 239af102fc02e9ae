/*
 * Checks text by its length and other sequences by whether they have a first element; any other
 * value counts as empty only when null.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// True for null, an empty text and an empty collection; false otherwise.
  /// </summary>
  public class EmptyToTrueConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // A string is also IEnumerable, so it is checked first by length.
      if (value is string)
      {
        return ((string)value).Length == 0;
      }
      if (value is IEnumerable)
      {
        // Only the first element is requested, so a long or lazy sequence costs a single step.
        return !((IEnumerable)value).GetEnumerator().MoveNext();
      }
      return value == null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
