using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Fields;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using Xamarin.Forms;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Creates the view of a view model, bound to it.
    /// </summary>
    public interface IViewFactoryService
    {
        View CreateContentView(PageViewModel viewModel);

        View CreateFunctionView(FunctionPageViewModel viewModel);

        View CreateFieldView(FieldViewModel viewModel);

        View CreateEditorView(IEditor viewModel);

        /// <summary>
        /// The content view of the view model inside a page, for modal navigation.
        /// </summary>
        Page CreateContentPage(PageViewModel viewModel);
    }
}
