/*
 * Creates the details, edit and add dialogs for a list element. Each method takes the element's
 * context, a spreadsheet manager and a list adapter. The constraints require a ListConfig and list
 * ElementDefaults, so only contexts built for list elements compile.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;

namespace NorneDex.Native.Application.Services
{
    public interface IDialogFactory
    {
        /// <summary>
        /// TConfig and TDefaultConfig are inferred from the context argument, so callers pass no
        /// type arguments.
        /// </summary>
        IDetailsDialog CreateDetailsDialog<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults;

        IEditDialog CreateEditDialog<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults;

        IAddDialog CreateAddDialog<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults;
    }
}
