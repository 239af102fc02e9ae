using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Gives the value of the first entry whose key equals the bound value; a value without an entry
  /// gives null.
  /// </summary>
  [ContentProperty(nameof(Items))]
  public class LookupValueConverter : IValueConverter
  {
    public IList<ILookupValue> Items { get; } = new List<ILookupValue>();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return Items.FirstOrDefault(x => Equals(x.Key, value))?.Value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
