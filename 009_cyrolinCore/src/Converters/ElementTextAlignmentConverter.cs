using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  /// <summary>
  /// Maps configured alignment to text alignment: left and start align at the start, right at the end, the others centre.
  /// </summary>
  public class ElementTextAlignmentConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementAlignment)
      {
        ElementAlignment alignment = (ElementAlignment)value;
        switch (alignment)
        {
          case ElementAlignment.Left:
          case ElementAlignment.LeftCenter:
            return TextAlignment.Start;
          case ElementAlignment.Right:
          case ElementAlignment.RightCenter:
            return TextAlignment.End;
          default:
            return TextAlignment.Center;
        }
      }
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
