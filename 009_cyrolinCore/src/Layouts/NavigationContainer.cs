/*
 * Hosts page navigation inside one Grid, keeping a root view and a back stack of pushed views as
 * its children and showing the top one. Navigation requests arrive as messages filtered by Manager
 * and are handled by Push, Pop, PushModal, PopModal and Finish. Root changes, Push and Pop end in
 * UpdateCurrentPage, which moves CurrentPage and CurrentView to the stack top or the root. When
 * IsAnimated is set, pushed views slide in and popped views slide out over 500 ms. Modal pages go
 * through the platform Navigation instead of the stack.
 */
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Navigation;
using NorneDex.Native.Application.Services;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DAL.Configuration.Model.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using cyrolin.Core.Helpers;
using cyrolin.Core.Legacy;
using cyrolin.Core.Views.PageViews;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    public class NavigationContainer
        : Grid
    {
        #region Properties

        public static readonly BindableProperty ManagerProperty =
            BindableProperty.Create(nameof(Manager), typeof(NavigationManager), typeof(NavigationContainer), null, BindingMode.TwoWay);
        public NavigationManager Manager
        {
            get => (NavigationManager)GetValue(ManagerProperty);
            set => SetValue(ManagerProperty, value);
        }

        public static readonly BindableProperty RootPageProperty =
            BindableProperty.Create(nameof(RootPage), typeof(PageViewModel), typeof(NavigationContainer), null, BindingMode.TwoWay, propertyChanged: (s, oldValue, newValue) => ((NavigationContainer)s).RootPageChanged());
        public PageViewModel RootPage
        {
            get => (PageViewModel)GetValue(RootPageProperty);
            set => SetValue(RootPageProperty, value);
        }

        public static readonly BindableProperty IsAnimatedProperty =
            BindableProperty.Create(nameof(IsAnimated), typeof(bool), typeof(NavigationContainer), false, BindingMode.TwoWay);
        public bool IsAnimated
        {
            get => (bool)GetValue(IsAnimatedProperty);
            set => SetValue(IsAnimatedProperty, value);
        }

        public static readonly BindableProperty RootViewProperty =
            BindableProperty.Create(nameof(RootView), typeof(View), typeof(NavigationContainer), null, BindingMode.TwoWay);
        public View RootView
        {
            get => (View)GetValue(RootViewProperty);
            private set => SetValue(RootViewProperty, value);
        }

        public static readonly BindableProperty CurrentPageProperty =
            BindableProperty.Create(nameof(CurrentPage), typeof(PageViewModel), typeof(NavigationContainer), null, BindingMode.TwoWay);
        public PageViewModel CurrentPage
        {
            get { return (PageViewModel)GetValue(CurrentPageProperty); }
            private set { SetValue(CurrentPageProperty, value); }
        }

        public static readonly BindableProperty CurrentViewProperty =
            BindableProperty.Create(nameof(CurrentView), typeof(View), typeof(NavigationContainer), null, BindingMode.TwoWay);
        public View CurrentView
        {
            get { return (View)GetValue(CurrentViewProperty); }
            private set { SetValue(CurrentViewProperty, value); }
        }

        /// <summary>
        /// Snapshot of the pushed pages from bottom to top, rebuilt on every read. The root page is
        /// not included.
        /// </summary>
        public IReadOnlyList<PageViewModel> BackStack => _backStack.Select(x => x.Page).ToList();

        #endregion

        #region Fields

        /// <summary>
        /// Caches one view per root page, so switching RootPage back reuses the same view. Entries
        /// are added here and never removed in this class.
        /// </summary>
        private readonly Dictionary<PageViewModel, View> _pages
            = new Dictionary<PageViewModel, View>();
        /// <summary>
        /// Pushed entries in order, with the last node as the visible top. The root page lives
        /// outside the list, in RootPage and RootView.
        /// </summary>
        private readonly LinkedList<NavigationStackItem> _backStack
            = new LinkedList<NavigationStackItem>();

        #endregion

        #region Constructors

        public NavigationContainer()
        {
            // Each handler acts only on messages whose Manager matches this container's Manager.
            ServiceLocatorCore.MessagingManager
                .Subscribe<NavigationPushMessage>(this, m =>
                {
                    if (m.Manager == Manager)
                        Push(m.Page);
                });
            ServiceLocatorCore.MessagingManager
                .Subscribe<NavigationPopMessage>(this, m =>
                {
                    if (m.Manager == Manager)
                        Pop(m.PopToRoot);
                });
            ServiceLocatorCore.MessagingManager
                .Subscribe<NavigationPopModalMessage>(this, m =>
                {
                    if (m.Manager == Manager)
                        PopModal();
                });
            ServiceLocatorCore.MessagingManager
                .Subscribe<NavigationPushModalMessage>(this, m =>
                {
                    if (m.Manager == Manager)
                        PushModal(m.Page);
                });
            ServiceLocatorCore.MessagingManager
                .Subscribe<NavigationFinishMessage>(this, m =>
                {
                    if (m.Manager == Manager)
                        Finish(m.Page);
                });
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Shows the view for the new RootPage, creating and caching it on first use. After the
        /// animation or a 50 ms delay, it hides every other cached root view. With a null RootPage,
        /// every cached root view is hidden.
        /// </summary>
        private async void RootPageChanged()
        {
            if (RootPage != null)
            {
                if (!_pages.TryGetValue(RootPage, out var view))
                {
                    view = LocalServiceLocator.ViewFactoryService.CreateContentView(RootPage);
                    Children.Add(view);
                    _pages[RootPage] = view;
                }

                view.IsVisible = true;
                RootView = view;

                UpdateCurrentPage();
                if (IsAnimated)
                {
                    // Starts the view one container width to the right and fully transparent, then
                    // slides and fades it in over 500 ms.
                    view.TranslationX = Width;
                    view.Opacity = 0;
                    await Task.WhenAll(
                        view.TranslateTo(0, 0, 500, Easing.CubicOut),
                        view.FadeTo(1, 500, Easing.CubicOut)
                    );
                }
                else
                {
                    await Task.Delay(50);
                }
            }

            foreach (var kvp in _pages)
            {
                kvp.Value.IsVisible = kvp.Key == RootPage;
            }
        }

        /// <summary>
        /// The top of the back stack wins; with an empty stack, the root page and view become
        /// current. The outgoing view is notified before the switch and the incoming one after it.
        /// </summary>
        private void UpdateCurrentPage()
        {
            CurrentView?.OnDisappearingCustom();

            CurrentPage = _backStack.LastOrDefault()?.Page ?? RootPage;
            CurrentView = _backStack.LastOrDefault()?.View ?? RootView;

            CurrentView?.OnAppearingCustom();
        }

        /// <summary>
        /// This is async void, so callers cannot await the push. It returns without change when the
        /// current page implements INavigationAware and refuses to leave.
        /// </summary>
        public async void Push(PageViewModel page)
        {
            if (page is null) throw new ArgumentNullException(nameof(page));
            
            if (CurrentPage is INavigationAware navAware
                && !(await navAware.CanLeaveAsync())
            )
            {
                return;
            }

            // Marks the pushed page as able to go back through this container's manager.
            page.CanGoBack = true;
            page.CanGoBackManager = Manager;

            // Captured before the push so it can be hidden once the new view has finished
            // animating in over it.
            var oldView = _backStack.LastOrDefault()?.View
                          ?? RootView;
            var newView = LocalServiceLocator.ViewFactoryService.CreateContentView(page);

            Children.Add(newView);
            _backStack.AddLast(new NavigationStackItem(page, newView));
            UpdateCurrentPage();
            if (IsAnimated)
            {
                newView.TranslationX = Width;
                newView.Opacity = 0;
                await Task.WhenAll(
                    newView.TranslateTo(0, 0, 500, Easing.CubicOut),
                    newView.FadeTo(1, 500, Easing.CubicOut)
                );
            }
            else
            {
                await Task.Delay(50);
            }

            // Pushing a WelcomePage leaves the view below it visible.
            if (oldView != null && !(newView is WelcomePage))
            {
                oldView.IsVisible = false;
            }
            
            // Keeps one entry per app or page config. Pushing a main page drops earlier main pages
            // with the same app Id, and pushing an app page drops earlier ones with the same
            // PageConfig. Their views are removed from the Grid as well, and the new page itself
            // is never removed.
            var oldPages = new List<NavigationStackItem>();

            if (page is FormMainPageViewModel mainPage)
            {
                oldPages.AddRange(_backStack
                    .Where(x => x.Page is FormMainPageViewModel m && m.Context.App.Id == mainPage.Context.App.Id && m != mainPage));
            }

            if (page is FormAppPageViewModel appPage)
            {
                oldPages.AddRange(_backStack
                    .Where(x => x.Page is FormAppPageViewModel m && m.Context.PageConfig == appPage.Context.PageConfig && m != appPage));
            }

            foreach (var item in oldPages)
            {
                _backStack.Remove(item);
                Children.Remove(item.View);
            }
        }

        /// <summary>
        /// Removes the top entry, or every entry when popToRoot is true, unless the current
        /// INavigationAware page refuses to leave. Does nothing on an empty stack.
        /// </summary>
        public async void Pop(bool popToRoot)
        {
            if (_backStack.Count == 0)
                return;

            if (CurrentPage is INavigationAware navAware
                && !(await navAware.CanLeaveAsync())
            )
            {
                return;
            }

            var removed = new List<View>();

            if (popToRoot)
            {
                removed.AddRange(_backStack.Select(x => x.View));

                _backStack.Clear();
            }
            else
            {
                // After the top entry goes, entries already marked by Finish are removed too.
                // Example: from a stack of A, B (finished) and C, one pop removes C and B and
                // shows A. The loop ends on an empty stack, because a null IsFinished reads as
                // false.
                do
                {
                    removed.Add(_backStack.Last().View);
                    _backStack.RemoveLast();
                }
                while ((_backStack.LastOrDefault()?.IsFinished).GetValueOrDefault());
            }

            // The revealed view was hidden when something was pushed over it, so it is made
            // visible before becoming current.
            var currentView = _backStack.LastOrDefault()?.View ?? RootView;
            if (currentView != null)
            {
                currentView.IsVisible = true;
            }
            UpdateCurrentPage();

            if (IsAnimated)
            {
                // For popToRoot the list fills bottom to top, so this is the former top view. For
                // a single pop the list fills top first, so this is the deepest entry removed,
                // which is the popped view when no finished entries lay below it.
                var lastView = removed.Last();
                await Task.WhenAll(
                    lastView.TranslateTo(Width, 0, 500, Easing.CubicOut),
                    lastView.FadeTo(0, 500, Easing.CubicOut)
                );
            }

            // Views leave the Grid only after the exit animation, so the animated view stays
            // visible while it plays.
            foreach (var r in removed)
            {
                Children.Remove(r);
            }
        }

        /// <summary>
        /// Wraps the page's content page in a NavigationPage so its toolbar can carry a Cancel item
        /// that pops the modal. The push is not awaited.
        /// </summary>
        public void PushModal(PageViewModel page)
        {
            var contentView = LocalServiceLocator.ViewFactoryService.CreateContentPage(page);
            var navigationModal = new NavigationPage(contentView);
            contentView.Title = page.Title;
            navigationModal.ToolbarItems.Add(new ToolbarItem(Strings.Cancel, null, () => { PopModal(); }));
            Navigation.PushModalAsync(navigationModal);
        }

        public void PopModal()
        {
            Navigation.PopModalAsync();
        }

        /// <summary>
        /// Only flags the first entry holding this page, and a page not on the stack is ignored.
        /// The entry leaves the stack when a Pop reaches it as the new top and finds it finished.
        /// </summary>
        public void Finish(PageViewModel page)
        {
            if (page is null) throw new ArgumentNullException(nameof(page));

            var navigationStackItem = _backStack.FirstOrDefault(x => x.Page == page);
            if (navigationStackItem == null)
                return;

            navigationStackItem.IsFinished = true;
        }

        #endregion
    }
}
