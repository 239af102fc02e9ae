/*
 * Translates the configuration's ImageAspect enum into the Xamarin.Forms Aspect used by images,
 * one way only. Anything else, including null, is returned as given.
 */
using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class AspectConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is ImageAspect)
      {
        ImageAspect imageAspect = (ImageAspect)value;
        switch (imageAspect)
        {
          case ImageAspect.AspectFill: return Aspect.AspectFill;
          case ImageAspect.AspectFit: return Aspect.AspectFit;
          case ImageAspect.Fill: return Aspect.Fill;
          // An ImageAspect outside the three named members, such as an integer cast to the enum,
          // throws rather than falling back to some aspect.
          default: throw new Exception("Invalid ImageAspect value: " + imageAspect);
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
