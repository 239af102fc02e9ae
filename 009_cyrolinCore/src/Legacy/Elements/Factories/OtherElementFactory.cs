/*
 * Builds the form's non-editor elements: an action button, an info button and a placeholder. Each
 * is wrapped in an ElementWrapper with its control and returned as a completed task. None of them
 * calls LoadValue or gets an auto-save callback, unlike the input editors.
 */
using System.Threading.Tasks;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using cyrolin.Core.Controls.Elements;
using cyrolin.Core.Legacy.FormEditors;
using Xamarin.Forms;
using View = Xamarin.Forms.View;

namespace cyrolin.Core.Legacy.Elements.Factories
{
    public static class OtherElementFactory
    {
		public static Task<View> LoadActionButton(FormConfigurationObject config, CoreElementContext<ActionButtonConfig, ElementWithCaptionDefaults> context)
		{
            // The button's caption comes from config.ItemConfig rather than from the element
            // context.
            return Task.FromResult<View>(new ElementWrapper(new ActionButtonViewModel(context, config.XlsManager, config.ItemConfig.Caption), new ActionButton()));
        }
        
        public static Task<View> LoadInfoButton(FormConfigurationObject config, CoreElementContext<InfoButtonConfig, ElementWithCaptionDefaults> context)
        {
            // Unlike the input editors, a missing cell does not throw here. GetValueOrDefault
            // hands the info button a default SheetCell instead.
            var cell = config.AppAdapter.GetCell(context.ElementConfigurator.Config).GetValueOrDefault();
            return Task.FromResult<View>(new ElementWrapper(new InfoButtonViewModel(context, config.XlsManager, cell, config.ItemConfig.Caption), new InfoButton()));
        }

        public static Task<View> LoadPlaceholder(FormConfigurationObject config, CoreElementContext<ElementConfig, PlaceholderDefaults> context)
        {
            // The placeholder needs only the context and the spreadsheet manager: no cell and no
            // caption.
            return Task.FromResult<View>(new ElementWrapper(new PlaceholderViewModel(context, config.XlsManager), new Placeholder()));
        }
    }
}
