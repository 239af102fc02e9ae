using System.Collections.Generic;
using NorneDex.Native.Application.ViewModels.Dashboard;
using NorneDex.Native.Domain.ListDrilldown;

namespace cyrolin.Core.ViewModels
{
    /// <summary>
    /// A map of a list dashboard that fills the countries of a country column by their counts.
    /// </summary>
    public class DashboardMapViewModel : DashboardItemViewModel
    {
        /// <summary>
        /// The header text of the country column.
        /// </summary>
        public string Title { get; }

        public IReadOnlyList<DashboardMapItem> Items { get; }

        public DashboardMapViewModel(ListDrilldownManager manager, int keyColumn, IReadOnlyList<DashboardMapItem> items)
            : base(manager)
        {
            Title = manager.Adapter.GetHeaderText(keyColumn);
            Items = items;
        }
    }
}
