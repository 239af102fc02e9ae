using System;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// True when at least one of the bound texts is not empty.
  /// </summary>
  public class IsAnyTextVisibleConverter : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      return values != null && values.Any(x => !string.IsNullOrEmpty(x as string));
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
