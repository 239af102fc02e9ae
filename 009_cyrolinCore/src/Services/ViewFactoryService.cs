/*
 * Maps view models to Xamarin.Forms views. Each public Create method rejects null, chooses a view
 * class by matching the view model's runtime type in a private switch, and then sets the new
 * view's BindingContext to that view model. CreateContentPage also wraps the bound view in a
 * ContentViewContainerPage. A view model type with no case throws a NotSupportedException naming
 * that type, so each new view model type needs a case here.
 */
using System;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Application.ViewModels.Fields;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using Xamarin.Forms;
using cyrolin.Core.Views.FunctionPages;
using cyrolin.Core.Views.PageViews;

using cyrolin.Core.Controls.Editors;
using cyrolin.Core.Controls.Fields;
using cyrolin.Core.Legacy;
using cyrolin.Core.ViewModels.Pages;
using cyrolin.Core.Views.App;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Holds no fields; apart from the barcode scanner, whose view comes from another factory, each
    /// call constructs a new view.
    /// </summary>
    internal class ViewFactoryService : IViewFactoryService
    {
        #region Public

        /// <summary>
        /// Builds and binds the page view for a page view model; CreateContentPage reuses it to
        /// fill its container.
        /// </summary>
        public View CreateContentView(PageViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));
            var contentView = CreateContentViewInternal(viewModel);

            // The private switch only constructs the view, so binding happens here, after
            // construction.
            contentView.BindingContext = viewModel;
            return contentView;
        }

        /// <summary>
        /// The same check, create and bind sequence as CreateContentView, applied to function
        /// pages.
        /// </summary>
        public View CreateFunctionView(FunctionPageViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            var view = CreateFunctionViewInternal(viewModel);
            view.BindingContext = viewModel;
            return view;
        }

        /// <summary>
        /// The same sequence for field view models; only text and image fields have views.
        /// </summary>
        public View CreateFieldView(FieldViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            var view = CreateFieldViewInternal(viewModel);
            view.BindingContext = viewModel;
            return view;
        }
        
        /// <summary>
        /// The same sequence for editors; the parameter is the IEditor interface, so the switch can
        /// match both concrete editor view models and editor interfaces.
        /// </summary>
        public View CreateEditorView(IEditor viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            var view = CreateEditorViewInternal(viewModel);
            view.BindingContext = viewModel;
            return view;
        }

        /// <summary>
        /// The null check is repeated inside CreateContentView, so a null argument fails before any
        /// page is built.
        /// </summary>
        public Page CreateContentPage(PageViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            return new ContentViewContainerPage(CreateContentView(viewModel));
        }

        #endregion

        #region Private

        /// <summary>
        /// Cases are tested from top to bottom and the first matching type wins, so if one listed
        /// view model type derives from another, the more specific type must come first.
        /// </summary>
        private View CreateContentViewInternal(PageViewModel viewModel)
        {
            // Repeats the public guard, so a null argument fails the same way even when this
            // method is called directly.
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            View contentView;

            switch (viewModel)
            {
                case HomePageViewModel _:
                    contentView = new HomePage();
                    break;
                case LoginPageViewModel _:
                    contentView = new LoginPage();
                    break;
                case HubPageViewModel _:
                    contentView = new HubPage();
                    break;
                case HubsPageViewModel _:
                    contentView = new HubsPage();
                    break;
                case InvitationPageViewModel _:
                    contentView = new InvitationPage();
                    break;
                case SettingsPageViewModel _:
                    contentView = new SettingsPage();
                    break;
                case AboutPageViewModel _:
                    contentView = new AboutPage();
                    break;
                case FullscreenImagePageViewModel _:
                    contentView = new FullscreenImagePage();
                    break;
                case ChartPageLegacyViewModel _:
                    contentView = new ChartPageLegacy();
                    break;
                case ChartPageViewModel _:
                    contentView = new ChartPage();
                    break;
                case GenericPageViewModel _:
                    contentView = new GenericPage();
                    break;
                case BarcodeScannerPageViewModel _:
                    // The scanner view is obtained from
                    // LocalServiceLocator.BarcodeScannerViewFactory instead of being constructed
                    // here, so the registered factory decides the concrete view.
                    contentView = LocalServiceLocator.BarcodeScannerViewFactory.Create();
                    break;
                case SignaturePadPageViewModel _:
                    contentView = new SignaturePadPage();
                    break;
                case AppTermsOfUsePageViewModel _:
                    contentView = new AppTermsOfUsePage();
                    break;
                case WelcomePageViewModel _:
                    contentView = new WelcomePage();
                    break;
                case FormMainPageViewModel _:
                    contentView = new AppMainPage();
                    break;
                case FormAppPageViewModel _:
                    contentView = new AppContentPage();
                    break;

                // Any page view model type without a case ends here, and the message names its
                // runtime type.
                default:
                    throw new NotSupportedException($"Unsupported view: {viewModel.GetType()}");
            }

            return contentView;
        }

        /// <summary>
        /// Uses the same first-match ordering and NotSupportedException fallback as the page
        /// switch.
        /// </summary>
        private View CreateFunctionViewInternal(FunctionPageViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            View contentView;

            switch (viewModel)
            {
                case DefaultFunctionPageViewModel _:
                    contentView = new DefaultFunctionPage();
                    break;
                case CommentsFunctionPageViewModel _:
                    contentView = new CommentsFunctionPage();
                    break;
                case ItemFunctionPageViewModel _:
                    contentView = new ItemFunctionPage();
                    break;
                case SaveCalculationFunctionPageViewModel _:
                    contentView = new SaveCalculationFunctionPage();
                    break;
                case LoadCalculationItemFunctionPageViewModel _:
                    contentView = new LoadCalculationItemFunctionPage();
                    break;
                case SubmitCommentFunctionPageViewModel _:
                    contentView = new SubmitCommentFunctionPage();
                    break;
                case ShareFunctionPageViewModel _:
                    contentView = new ShareFunctionPage();
                    break;

                case ShareInvitationFunctionPageViewModel _:
                    contentView = new ShareInvitationFunctionPage();
                    break;
                case DashboardFunctionPageViewModel _:
                    contentView = new DashboardFunctionPage();
                    break;
                // NotificationsPageViewModel appears only in this switch, so CreateFunctionView is
                // the only method here that returns a view for it.
                case NotificationsPageViewModel _:
                    contentView = new NotificationsPage();
                    break;
                case LegalInformationFunctionMenuPageViewModel _:
                    contentView = new LegalInformationFunctionMenuPage();
                    break;
                default:
                    throw new NotSupportedException($"Unsupported view: {viewModel.GetType()}");
            }

            return contentView;
        }

        /// <summary>
        /// Any field view model that is not a text or image field view model, or a subclass of one,
        /// throws NotSupportedException.
        /// </summary>
        private View CreateFieldViewInternal(FieldViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            View contentView;

            switch (viewModel)
            {
                case TextFieldViewModel _:
                    contentView = new TextField();
                    break;
                case ImageFieldViewModel _:
                    contentView = new ImageField();
                    break;
                default:
                    throw new NotSupportedException($"Unsupported view: {viewModel.GetType()}");
            }

            return contentView;
        }

        /// <summary>
        /// Concrete view model types are tested before ITextEditor and INumberEditor, so a listed
        /// view model gets its own editor even if it also implements one of those interfaces. An
        /// editor that implements both interfaces but matches no listed class gets a TextEditor,
        /// because ITextEditor is tested first.
        /// </summary>
        private View CreateEditorViewInternal(IEditor viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            View contentView;

            switch (viewModel)
            {
                // The default editor uses the same TextEditor view that the ITextEditor fallback
                // returns.
                case DefaultEditorViewModel _:
                    contentView = new TextEditor();
                    break;
                case DateEditorViewModel _:
                    contentView = new DateEditor();
                    break;
                case TimeEditorViewModel _:
                    contentView = new TimeEditor();
                    break;
                case DateTimeEditorViewModel _:
                    contentView = new DateTimeEditor();
                    break;
                case ToggleEditorViewModel _:
                    contentView = new ToggleEditor();
                    break;
                case SliderEditorViewModel _:
                    contentView = new SliderEditor();
                    break;
                // The interface cases act as fallbacks for editor types not listed above.
                case ITextEditor _:
                    contentView = new TextEditor();
                    break;
                case INumberEditor _:
                    contentView = new NumberEditor();
                    break;

                // An IEditor that matches no class or interface above ends here, with its runtime
                // type in the message.
                default:
                    throw new NotSupportedException($"Unsupported view: {viewModel.GetType()}");
            }

            return contentView;
        }

        #endregion
    }
}
