/*
 * Builds the input editors of a form. Each method creates a view model of a given type from the
 * element context, the spreadsheet manager, the editor's resolved cell and the content item's
 * name. Most methods then pass it through SetupViewModel, which turns on auto-save with the
 * throttled refresh callback and loads the current value. Finally each method pairs the view model
 * with its control in an ElementWrapper. Nothing is awaited: the view is built at once and
 * returned as an already completed task.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using cyrolin.Core.Controls.Editors;
using cyrolin.Core.Controls.Elements;
using cyrolin.Core.Legacy.FormEditors;
using cyrolin.Core.ViewModels.Elements;
using Xamarin.Forms;
using View = Xamarin.Forms.View;
using TextEditorDefaults = NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor.ElementDefaults;

namespace cyrolin.Core.Legacy.Elements.Factories
{
    public static class InputElementFactory
    {	
        /// <summary>
        /// The toggle, date, time and date-time methods below all follow the same construct, setup
        /// and wrap steps; only the view model and control types differ.
        /// </summary>
        public static Task<View> LoadInputToggleForms(FormConfigurationObject config,
            CoreElementContext<ToggleEditorConfig, ElementDefaults> context)
        {
            // GetEditorCell throws when the adapter finds no cell for config.ElementConfig, so an
            // editor without an address fails here, before SetupViewModel or any control is
            // created.
            var viewModel = new ToggleEditorViewModel(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);

            return Task.FromResult<View>(new ElementWrapper(viewModel, new ToggleEditor()));
        }

        public static Task<View> LoadInputDateForms(FormConfigurationObject config, CoreElementContext<DateEditorConfig, ElementDefaults> context)
        {
            var viewModel = new DateEditorViewModel(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);

            return Task.FromResult<View>(new ElementWrapper(viewModel, new DateEditor()));
        }

        public static Task<View> LoadInputTimeForms(FormConfigurationObject config, CoreElementContext<TimeEditorConfig, ElementDefaults> context)
        {
            var viewModel = new TimeEditorViewModel(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);

            return Task.FromResult<View>(new ElementWrapper(viewModel, new TimeEditor()));
        }
        
        public static Task<View> LoadInputDateTimeForms(FormConfigurationObject config,
            CoreElementContext<DateTimeEditorConfig, ElementDefaults> context)
        {
            var viewModel = new DateTimeEditorViewModel(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);

            return Task.FromResult<View>(new ElementWrapper(viewModel, new DateTimeEditor()));
        }

        public static Task<View> LoadInputTextForms(FormConfigurationObject config,
            CoreElementContext<TextEditorConfig, TextEditorDefaults> context)
        {
            // The text editor is the only one given a keyboard type, and it uses the text-editor
            // defaults instead of the shared ElementDefaults.
            var viewModel = new TextEditorViewModel<TextEditorConfig, TextEditorDefaults>(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name, KeyboardType.String);
            SetupViewModel(viewModel, config);

            return Task.FromResult<View>(new ElementWrapper(viewModel, new TextEditor()));
        }

        public static Task<View> LoadInputIntegerForms(FormConfigurationObject config,
            CoreElementContext<IntegerEditorConfig, ElementDefaults> context)
        {
            // Only the integer editor passes an extra 0 to NumberEditorViewModel; the percent,
            // double and currency editors leave that argument to the constructor's default.
            var viewModel = new NumberEditorViewModel<IntegerEditorConfig, ElementDefaults>(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name, 0);
            SetupViewModel(viewModel, config);
            
            // Integer, percent, double and currency all share the NumberEditor control; their view
            // models differ only in config type and in that extra argument.
            return Task.FromResult<View>(new ElementWrapper(viewModel, new NumberEditor()));
        }

        public static Task<View> LoadInputPercentForms(FormConfigurationObject config,
            CoreElementContext<PercentEditorConfig, ElementDefaults> context)
        {
            var viewModel = new NumberEditorViewModel<PercentEditorConfig, ElementDefaults>(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);
            
            return Task.FromResult<View>(new ElementWrapper(viewModel, new NumberEditor()));
        }

        public static Task<View> LoadInputDoubleForms(FormConfigurationObject config,
            CoreElementContext<DoubleEditorConfig, ElementDefaults> context)
        {
            var viewModel = new NumberEditorViewModel<DoubleEditorConfig, ElementDefaults>(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);
            
            return Task.FromResult<View>(new ElementWrapper(viewModel, new NumberEditor()));
        }

        public static Task<View> LoadInputCurrencyForms(FormConfigurationObject config,
            CoreElementContext<CurrencyEditorConfig, ElementDefaults> context)
        {
            var viewModel = new NumberEditorViewModel<CurrencyEditorConfig, ElementDefaults>(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);
            
            return Task.FromResult<View>(new ElementWrapper(viewModel, new NumberEditor()));
        }

        public static Task<View> LoadInputSliderForms(FormConfigurationObject config,
            CoreElementContext<SliderEditorConfig, ElementDefaults> context)
        {
            var viewModel = new SliderEditorViewModel(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);
            
            return Task.FromResult<View>(new ElementWrapper(viewModel, new SliderEditor()));
        }

        public static Task<View> LoadInputImageForms(FormConfigurationObject config,
            CoreElementContext<NorneDex.Shared.DAL.Configuration.Model.Elements.ImageUploadElementConfig, TextEditorDefaults> context)
        {
            // The image upload view model gets no cell and skips SetupViewModel. It therefore has
            // no auto-save callback, and LoadValue is not called for it here. A missing address
            // also cannot make this method throw.
            var viewModel = new ImageUploadElementViewModel(context, config.XlsManager, config.ExcelContentItem.Name);
            
            return Task.FromResult<View>(new ElementWrapper(viewModel, new ImageUploadEditor()));
        }
        
        public static Task<View> LoadInputSignatureForms(FormConfigurationObject config,
            CoreElementContext<NorneDex.Shared.DAL.Configuration.Model.Elements.SignatureElementConfig, TextEditorDefaults> context)
        {
            // The signature view model likewise gets no cell and no SetupViewModel call, unlike
            // the editors above.
            var viewModel = new SignatureElementViewModel(context, config.XlsManager, config.ExcelContentItem.Name);
            
            return Task.FromResult<View>(new ElementWrapper(viewModel, new SignatureUploadEditor()));
        }

        public static Task<View> LoadInputCheckBoxForms(FormConfigurationObject config,
            CoreElementContext<CheckBoxConfig, ElementDefaults> context)
        {
            var viewModel = new CheckBoxViewModel(context, config.XlsManager, config.GetEditorCell(), config.ExcelContentItem.Name);
            SetupViewModel(viewModel, config);
            
            // Xamarin.Forms also has a CheckBox type, and both namespaces are imported, so the
            // qualified name selects the cyrolin control.
            return Task.FromResult<View>(new ElementWrapper(viewModel, new Controls.Elements.CheckBox()));
        }

        /// <summary>
        /// The auto-save flag and callback are set before LoadValue runs, so they are already in
        /// place when the stored value is loaded into the view model.
        /// </summary>
        private static void SetupViewModel(IEditor viewModel, FormConfigurationObject config)
        {
            viewModel.AutoSaveEnabled = true;
            viewModel.AutoSaveCallback = config.RefreshResultThrottled;

            viewModel.LoadValue();
        }

        private static NorneDex.Shared.DAL.Spreadsheets.SheetCell GetEditorCell(this FormConfigurationObject config)
        {
            // GetCell yields a nullable SheetCell. The ?? operator unwraps it, or throws a plain
            // Exception reading "No address specified" when no cell is found.
            return config.AppAdapter.GetCell(config.ElementConfig) ?? throw new Exception("No address specified");
        }
    }
}
