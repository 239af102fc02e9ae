/*
 * Chooses the DataTemplate for a dashboard item from the runtime type of its view model. It maps
 * the header, the map and three chart kinds to their template properties.
 */
using System;
using NorneDex.Native.Application.ViewModels.Dashboard;
using cyrolin.Core.ViewModels;
using Xamarin.Forms;

namespace cyrolin.Core.Converters
{
  public class DashboardItemTemplateSelector : DataTemplateSelector
  {
    public DataTemplate HeaderTemplate { get; set; }

    public DataTemplate MapTemplate { get; set; }

    public DataTemplate DonutChartTemplate { get; set; }

    public DataTemplate ColumnChartTemplate { get; set; }

    public DataTemplate BarChartTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
      // The checks run in order and the first match wins. Because `is` also matches derived types,
      // a subclass of a listed view model gets its base type's template.
      if (item is DashboardHeaderViewModel)
        return HeaderTemplate;
      if (item is DashboardMapViewModel)
        return MapTemplate;
      if (item is DashboardDonutChartViewModel)
        return DonutChartTemplate;
      if (item is DashboardColumnChartViewModel)
        return ColumnChartTemplate;
      if (item is DashboardBarChartViewModel)
        return BarChartTemplate;
      // Any other item type, or null, throws instead of falling back to a default template.
      throw new NotSupportedException($"Invalid dashboard item view model: {item}");
    }
  }
}
