using System;
using NorneDex.Native.Domain.ListDrilldown;

namespace NorneDex.Native.Application.ViewModels.Dashboard
{
    /// <summary>
    /// Base of the items of a list dashboard; each reads the counts and sums of the list's drill-down
    /// manager.
    /// </summary>
    public abstract class DashboardItemViewModel : BaseViewModel
    {
        public ListDrilldownManager Manager { get; }

        protected DashboardItemViewModel(ListDrilldownManager manager)
        {
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }
    }
}
