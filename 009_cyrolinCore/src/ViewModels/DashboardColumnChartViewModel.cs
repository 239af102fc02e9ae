/*
 * Column-shaped dashboard chart with no behaviour of its own. Its type alone makes the base class
 * open the column template in full screen, and its arguments pass through unchanged.
 */
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Shared.DAL.Configuration;
using cyrolin.Core.Controls;

namespace cyrolin.Core.ViewModels
{
    public class DashboardColumnChartViewModel : DashboardChartViewModel
    {
        public DashboardColumnChartViewModel(ListDrilldownManager manager, int keyColumn, int? sumColumn, ChartDataPointExt[] points, ElementColor[] colorPalette, string numberFormat, ElementTheme theme, bool isFunctionMenu)
            : base(manager, keyColumn, sumColumn, points, colorPalette, numberFormat, theme, isFunctionMenu)
        {
        }
    }
}
