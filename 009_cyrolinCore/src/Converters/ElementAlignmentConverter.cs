/*
 * Maps the configuration's ElementAlignment to Xamarin.Forms LayoutOptions in one-way bindings.
 * Values that are not an ElementAlignment, including null, are returned unchanged.
 */
using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class ElementAlignmentConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ElementAlignment)
      {
        ElementAlignment alignment = (ElementAlignment)value;
        switch (alignment)
        {
          // Each member and its Center-suffixed twin yield the same option, so the suffix has no
          // effect here. Every result is an AndExpand variant, so in a StackLayout the element
          // also claims spare space.
          case ElementAlignment.Left: return LayoutOptions.StartAndExpand;
          case ElementAlignment.LeftCenter: return LayoutOptions.StartAndExpand;
          case ElementAlignment.Center: return LayoutOptions.CenterAndExpand;
          case ElementAlignment.CenterCenter: return LayoutOptions.CenterAndExpand;
          case ElementAlignment.Right: return LayoutOptions.EndAndExpand;
          case ElementAlignment.RightCenter: return LayoutOptions.EndAndExpand;
          case ElementAlignment.Stretch: return LayoutOptions.FillAndExpand;
          case ElementAlignment.StretchCenter: return LayoutOptions.FillAndExpand;
          // Undefined values, such as an integer cast outside the eight members, throw.
          default: throw new Exception("Invalid element alignment value: " + alignment);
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
