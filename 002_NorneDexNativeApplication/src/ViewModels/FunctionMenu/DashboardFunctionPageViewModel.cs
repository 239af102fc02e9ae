using NorneDex.Native.Application.ViewModels.Dashboard;
using NorneDex.Native.Domain.Resources;
using System;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Side menu page hosting a list dashboard; a dashboard is required.
    /// </summary>
    public class DashboardFunctionPageViewModel : FunctionPageViewModel
    {
        private DashboardViewModel _dashboard;

        public DashboardViewModel Dashboard { get => _dashboard; set => SetProperty(ref _dashboard, value); }

        public DashboardFunctionPageViewModel(DashboardViewModel dashboard)
        {
            Dashboard = dashboard ?? throw new ArgumentNullException(nameof(dashboard));

            Title = Strings.ListAnalysis;
        }
    }
}
