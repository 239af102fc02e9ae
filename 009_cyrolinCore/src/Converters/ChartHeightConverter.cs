/*
 * Computes a chart height that grows with the number of bound items: BaseHeight plus PointHeight
 * for each element.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class ChartHeightConverter : IValueConverter
  {
    public double BaseHeight { get; set; }

    public double PointHeight { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      double height = BaseHeight;
      // A collection of value types such as List<int> is not an IEnumerable<object>, so it gets
      // only BaseHeight, and so does null. For example, a base of 100, a point height of 30 and
      // four items give 220.
      if (value is IEnumerable<object>)
      {
        height += PointHeight * ((IEnumerable<object>)value).Count();
      }
      return height;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
