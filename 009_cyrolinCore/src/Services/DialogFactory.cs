/*
 * Turns a list element's context, its spreadsheet manager and its list adapter into a details,
 * edit or add dialog by passing all three unchanged to the matching generic dialog constructor.
 * Callers get back only the dialog interface, so the concrete dialog types are chosen here and
 * nowhere else.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using cyrolin.Core.Controls;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Creates the list dialogs of the app: the details, edit and add dialogs of a list row.
    /// </summary>
    class DialogFactory : IDialogFactory
    {
        /// <summary>
        /// Each call builds a new dialog, and nothing is cached between calls; arguments are not
        /// checked here and go straight to the dialog constructor.
        /// </summary>
        public IDetailsDialog CreateDetailsDialog<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults
        {
            return new DetailsDialog<TConfig, TDefaultConfig>(context, xlsManager, listAdapter);
        }

        public IEditDialog CreateEditDialog<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults
        {
            return new EditDialog<TConfig, TDefaultConfig>(context, xlsManager, listAdapter);
        }

        public IAddDialog CreateAddDialog<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, IListAdapter2 listAdapter)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults
        {
            return new AddDialog<TConfig, TDefaultConfig>(context, xlsManager, listAdapter);
        }
    }
}
