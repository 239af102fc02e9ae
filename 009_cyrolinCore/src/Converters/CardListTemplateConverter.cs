/*
 * Picks one of four DataTemplate properties from a CardListTemplate value, so a card list can
 * switch layout by configuration. Values that are not a CardListTemplate are returned unchanged.
 */
using System;
using System.Globalization;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.Model.Settings;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class CardListTemplateConverter : IValueConverter
  {
    public DataTemplate DefaultTemplate { get; set; }

    public DataTemplate HeroImageTemplate { get; set; }

    public DataTemplate BackgroundImageTemplate { get; set; }

    public DataTemplate SimpleTemplate { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value is CardListTemplate)
      {
        CardListTemplate template = (CardListTemplate)value;
        switch (template)
        {
          case CardListTemplate.HeroImage: return HeroImageTemplate;
          case CardListTemplate.BackgroundImage: return BackgroundImageTemplate;
          case CardListTemplate.Simple: return SimpleTemplate;
          // DefaultTemplate covers every enum value not listed above. If the matching template
          // property was never set, the converter returns null for that case.
          default: return DefaultTemplate;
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
