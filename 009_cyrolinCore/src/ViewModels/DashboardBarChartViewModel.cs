/*
 * Bar-shaped dashboard chart. The base class reverses the point order for this type and opens the
 * bar template in full screen, and the constructor only forwards its arguments.
 */
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Shared.DAL.Configuration;
using cyrolin.Core.Controls;

namespace cyrolin.Core.ViewModels
{
    public class DashboardBarChartViewModel : DashboardChartViewModel
    {
        public DashboardBarChartViewModel(ListDrilldownManager manager, int keyColumn, int? sumColumn, ChartDataPointExt[] points, ElementColor[] colorPalette, string numberFormat, ElementTheme theme, bool isFunctionMenu)
            : base(manager, keyColumn, sumColumn, points, colorPalette, numberFormat, theme, isFunctionMenu)
        {
        }
    }
}
