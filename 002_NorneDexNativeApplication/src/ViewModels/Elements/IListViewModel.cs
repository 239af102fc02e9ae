/*
 * Lets a page drive any list element through one contract: the column configuration, the columns
 * shown in list and grid layouts, the definitions and row adapter behind the data, and the
 * drill-down manager that ListFilterViewModel reads and sets filters on, together with applying a
 * filter action and opening the add-row dialog asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using NorneDex.Shared.DAL.Spreadsheets.Lists;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// A list element, whatever its kind: its columns, rows, filters and the row dialog.
    /// </summary>
    public interface IListViewModel : IElement
    {
        IReadOnlyCollection<AppColumn> ColumnConfig { get; }

        IReadOnlyCollection<ColumnInformation> ListColumns { get; }

        IReadOnlyCollection<ColumnInformation> GridColumns { get; }

        Definitions Definitions { get; }

        IListAdapter2 ListAdapter { get; }

        ListDrilldownManager DrilldownManager { get; }

        void ApplyFilter(FilterListAction filter);

        Task ShowAddDialogAsync();
    }
}
