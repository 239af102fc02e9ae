using System.Collections.Generic;
using System.Linq;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using Xamarin.Forms;

namespace cyrolin.Core.Views
{
    /// <summary>
    /// The right-hand menu: shows the function pages the navigation service sends it, a root page
    /// and the pages opened from it, each sliding in over the one beneath.
    /// </summary>
    public class FunctionMenu : Grid
    {
        #region Fields

        private readonly List<View> _pages = new List<View>();

        #endregion

        #region Properties

        /// <summary>
        /// True while a page lies beneath the shown one.
        /// </summary>
        public bool CanGoBack => _pages.Count > 1;

        #endregion

        #region Constructors

        public FunctionMenu()
        {
            BackgroundColor = Color.White;

            ServiceLocatorCore.MessagingManager
                .Subscribe<FunctionMenuNavigateToMessage>(this, m => NavigateTo(m.Page, m.IsRootPage));
            ServiceLocatorCore.MessagingManager
                .Subscribe<FunctionMenuNavigateBackMessage>(this, m => NavigateBack());
        }

        #endregion

        #region Navigation

        /// <summary>
        /// A root page replaces every page shown so far; any other page goes on top of them.
        /// </summary>
        public async void NavigateTo(FunctionPageViewModel page, bool isRootPage)
        {
            if (isRootPage)
            {
                _pages.Clear();
                Children.Clear();
            }

            // The pages bind their title bar and its back button to CanGoBack.
            page.CanGoBack = _pages.Count > 0;

            var view = LocalServiceLocator.ViewFactoryService.CreateFunctionView(page);
            var previousView = _pages.LastOrDefault();

            _pages.Add(view);
            Children.Add(view);

            if (previousView != null)
            {
                view.TranslationX = Width;
                await view.TranslateTo(0, 0, FunctionPageViewModel.SlideAnimationDuration, Easing.CubicOut);
                previousView.IsVisible = false;
            }
        }

        /// <summary>
        /// Slides the shown page out and shows the one beneath; the root page stays.
        /// </summary>
        public async void NavigateBack()
        {
            if (!CanGoBack)
                return;

            var view = _pages.Last();
            _pages.Remove(view);
            _pages.Last().IsVisible = true;

            await view.TranslateTo(Width, 0, FunctionPageViewModel.SlideAnimationDuration, Easing.CubicOut);
            Children.Remove(view);
        }

        #endregion
    }
}
