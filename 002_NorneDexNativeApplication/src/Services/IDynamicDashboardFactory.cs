/*
 * Builds a dynamic dashboard from column settings, definitions, list data, drilldown state, a
 * workbook, the app and the grid columns. Both methods take identical parameters and differ only
 * in their result: one returns a function-menu page, the other a bare dashboard view model.
 * Because the parameter lists match, keep them aligned when one changes so callers can switch
 * between the two.
 */
using System.Collections.Generic;
using NorneDex.Native.Application.ViewModels.Dashboard;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application.Services
{
    public interface IDynamicDashboardFactory
    {
        FunctionPageViewModel CreateDynamicDashboard(
            IReadOnlyCollection<AppColumn> columnConfig,
            Definitions definitions,
            IListAdapter2 listAdapter,
            ListDrilldownManager drilldownManager,
            IWorkbook workbook,
            AppPublic app,
            IEnumerable<ColumnInformation> gridColumns);

        DashboardViewModel CreateDynamicDashboardViewModel(
            IReadOnlyCollection<AppColumn> columnConfig,
            Definitions definitions,
            IListAdapter2 listAdapter,
            ListDrilldownManager drilldownManager,
            IWorkbook workbook,
            AppPublic app,
            IEnumerable<ColumnInformation> gridColumns);
    }
}
