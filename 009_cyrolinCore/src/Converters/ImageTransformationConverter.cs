using System;
using System.Collections.Generic;
using System.Globalization;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Turns the round-image switch into the image transformations: a circle cut when true, none
  /// otherwise.
  /// </summary>
  public class ImageTransformationConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var transformations = new List<ITransformation>();
      if (value is bool && (bool)value)
      {
        transformations.Add(new CircleTransformation());
      }
      return transformations;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
