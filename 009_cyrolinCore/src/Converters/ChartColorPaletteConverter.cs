/*
 * Builds a Syncfusion ChartColorModel with a custom palette from an array of either Xamarin colors
 * or configuration ElementColors. This lets a chart take its brush colors from a binding.
 */
using System;
using System.Globalization;
using System.Linq;
using NorneDex.Shared.DAL.Configuration;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class ChartColorPaletteConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is Color[])
      {
        Color[] customBrushes = (Color[])value;
        return
          new ChartColorModel
          {
            Palette = ChartColorPalette.Custom,
            CustomBrushes = customBrushes
          };
      }
      if (value is ElementColor[])
      {
        ElementColor[] customBrushes = (ElementColor[])value;
        return
          new ChartColorModel
          {
            Palette = ChartColorPalette.Custom,
            CustomBrushes = customBrushes.Select(x => x.ToColor()).ToArray()
          };
      }
      // Any other value is returned unchanged. That includes null and a List of colors, since only
      // arrays are matched.
      return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      throw new NotImplementedException();
    }
  }
}
