using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;
using NorneDex.Native.Application.Configuration.Configurator;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Fields;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets;
using DefaultEditorDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.DefaultEditor.ElementDefaults;
using TextEditorDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor.ElementDefaults;
using EditorDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.Editor.ElementDefaults;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Creates the field and editor view models of a list row's cells, by the type of their column.
    /// </summary>
    class ViewModelFactoryService : IViewModelFactoryService
    {
        /// <summary>
        /// Images show as images, e-mail addresses, phone numbers, web and postal addresses as texts
        /// the user can act on, and every other column as plain text.
        /// </summary>
        public FieldViewModel CreateFieldViewModel<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, SheetCell cell, ColumnType type, string imageUrlPrefix)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults
        {
            switch (type)
            {
                case ColumnType.Image:
                    return new ImageFieldViewModel(xlsManager, cell, imageUrlPrefix);
                case ColumnType.Email:
                    return new EmailFieldViewModel(xlsManager, cell);
                case ColumnType.Phone:
                    return new PhoneFieldViewModel(xlsManager, cell);
                case ColumnType.Web:
                    return new WebFieldViewModel(xlsManager, cell);
                case ColumnType.Address:
                    return new AddressFieldViewModel(xlsManager, cell);
                default:
                    return new TextFieldViewModel(xlsManager, cell);
            }
        }

        /// <summary>
        /// Percent columns get a number editor; columns of texts (e-mail, phone, web, address,
        /// barcode) a text editor; every other column the default editor, which lets the cell's
        /// format parse what is typed. The editor is configured by the definitions of the item.
        /// </summary>
        public IEditor CreateEditorViewModel<TConfig, TDefaultConfig>(CoreElementContext<TConfig, TDefaultConfig> context, IXlsManager xlsManager, SheetCell cell, string caption, ColumnType type, Definitions definitions, AppExcelContentItem item)
            where TConfig : ListConfig
            where TDefaultConfig : ElementDefaults
        {
            switch (type)
            {
                case ColumnType.Percent:
                    return new NumberEditorViewModel<PercentEditorConfig, EditorDefaults>(
                        new CoreElementContext<PercentEditorConfig, EditorDefaults>(new PercentEditorConfigurator(new PercentEditorConfig(item)), context),
                        xlsManager, cell, caption);
                case ColumnType.Email:
                case ColumnType.Phone:
                case ColumnType.Web:
                case ColumnType.Address:
                case ColumnType.Barcode:
                    return new TextEditorViewModel<TextEditorConfig, TextEditorDefaults>(
                        new CoreElementContext<TextEditorConfig, TextEditorDefaults>(new TextEditorConfigurator(new TextEditorConfig(item)), context),
                        xlsManager, cell, caption, KeyboardType.String);
                default:
                    return new DefaultEditorViewModel(
                        new CoreElementContext<EditorConfig, DefaultEditorDefaults>(
                            new ElementConfigurator<EditorConfig, DefaultEditorDefaults>(new EditorConfig(item), new DefaultEditorDefaults(new CaptionDefaults(), new MetricDefaults())),
                            context),
                        xlsManager, cell, caption);
            }
        }
    }
}
