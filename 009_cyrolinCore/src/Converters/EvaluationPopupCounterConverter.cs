using System;
using System.Globalization;
using cyrolin.Core.Extensions;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Gives the picture of the evaluation popup's counter, the shipped image named after the count
  /// (e.g. 3 gives robot_evaluation_3.svg); other values give no picture.
  /// </summary>
  public class EvaluationPopupCounterConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is int)
      {
        return $"robot_evaluation_{(int)value}.svg".Image();
      }
      return null;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
