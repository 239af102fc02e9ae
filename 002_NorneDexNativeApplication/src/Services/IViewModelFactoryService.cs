using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Fields;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;

namespace NorneDex.Native.Application.Services
{
    /// <summary>
    /// Creates the view models of the list dialogs: a field that shows a row's cell, and an editor
    /// that edits it.
    /// </summary>
    public interface IViewModelFactoryService
    {
        /// <summary>
        /// The field view model for a cell of a column of the given type.
        /// </summary>
        FieldViewModel CreateFieldViewModel<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, SheetCell cell, ColumnType type, string imageUrlPrefix)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults;

        /// <summary>
        /// The editor view model for a cell of a column of the given type, configured by definitions.
        /// </summary>
        IEditor CreateEditorViewModel<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, SheetCell cell, string caption, ColumnType type, Definitions definitions, AppExcelContentItem item)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults;
    }
}
