/*
 * Hosts the app shell: a content area with a navigation container, a left main menu and a right
 * function menu that slide over or beside it. The two open flags are the shared state: swipes,
 * messages, overlay taps and the back button change them, then LayoutContainers turns them into
 * bounds, overlay visibility and animations. On construction it sets global sizing and theme
 * values, wires gestures, messages and resizing, then starts the startup flow. That flow shows the
 * home page, loads demo data on first launch, may push login, waits for a deep link, and then
 * opens a lone installed app or the welcome page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Configuration;
using NorneDex.Native.Application.Constants;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DTO;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.SfRangeSlider.XForms;
using Syncfusion.SfSchedule.XForms;
using cyrolin.Core.Controls;
using cyrolin.Core.ViewModels;
using cyrolin.Core.ViewModels.Pages;
using Xamarin.Forms;


namespace cyrolin.Core.Pages
    {
    public partial class RootPage : ContentPage
        {
        /// <summary>
        /// Set by each constructor call, so it refers to the most recently built RootPage.
        /// </summary>
        public static RootPage Current { get; private set; }

        public Grid Container => container;

        internal bool IsLeftMenuOpen { get; private set; }
        internal bool IsRightMenuOpen { get; private set; }

        /// <summary>
        /// Judged by the page width in layout units, not by device idiom, so a rotated or resized
        /// device can switch modes at runtime; GlobalVars.TabletMode below uses the idiom instead.
        /// </summary>
        protected bool IsTablet => Width > 1024;

        /// <summary>
        /// Remembers whether the left menu should be docked when in tablet width; it starts true so
        /// the first tablet-width layout shows the menu.
        /// </summary>
        protected bool OpenLeftMenuOnTablet { get; private set; } = true;

        /// <summary>
        /// 80% of the width, capped at 350: width 400 gives 320, width 1200 gives 350.
        /// </summary>
        private double LeftWidth => Math.Min(Width * 0.8, 350);
        /// <summary>
        /// Below 450 wide the function menu covers the whole page plus one unit: width 400 gives
        /// 401, while width 600 gives min(480, 350) = 350.
        /// </summary>
        private double RightWidth => Width < 450 ? Width + 1 : Math.Min(Width * 0.8, 350);

        public RootPage()
            {
            Current = this;

            InitializeComponent();

            _accountService = ServiceLocatorCore.AccountService;

            // The root manager must exist before ShowStartView assigns the root page.
            navigationContainer.Manager = ServiceLocator.NavigationService.CreateRootManager();

            InitGlobalVars();

            container.Swiped += (s, e) =>
                {
                // The gesture center is moved back by the total distance to estimate where the
                // swipe began, and that point is hit-tested for views that handle horizontal drags
                // themselves.
                Point pt = e.GetScreenCoord(e.Center);
                Point screenCoords = pt.Offset(-e.TotalDistance.X,-e.TotalDistance.Y);
                var elementsAtPosition = LocalServiceLocator.ScreenService.FindElementsInScreenCoordinates(screenCoords);

                //Disable cancel all direction gestures for some views
                if (elementsAtPosition.OfType<ScrollView>().Any(x => x.Orientation == ScrollOrientation.Horizontal))
                    return;

                if (elementsAtPosition.OfType<CarouselView>().Any(x => x.IsSwipeEnabled == true))
                    return;

                // Maps, data grids and schedules consume drags, so a swipe starting on them must
                // not move a menu.
                if (elementsAtPosition.OfType<Xamarin.Forms.Maps.Map>().Any() ||
                    elementsAtPosition.OfType<SfDataGrid>().Any() ||
                    elementsAtPosition.OfType<SfSchedule>().Any())
                    return;

                if (elementsAtPosition.OfType<Entry>().Any() || elementsAtPosition.OfType<Editor>().Any())
                    return;

                if (elementsAtPosition.OfType<Slider>().Any() || elementsAtPosition.OfType<SfRangeSlider>().Any())
                    return;

                if (elementsAtPosition.OfType<ZoomableContainer>().Any())
                    return;

                // Matched by runtime type name rather than by type.
                if (elementsAtPosition.Any(x => x.GetType().Name == "DialogStackView"))
                    return;

                switch (e.Direction)
                    {
                    // On a phone a left swipe first closes an open left menu; in tablet width the
                    // docked left menu stays and the function menu opens instead.
                    case MR.Gestures.Direction.Left:
                        if (this.IsLeftMenuOpen && !this.IsTablet)
                            this.HideMenu();
                        else if (!this.IsRightMenuOpen)
                            this.ShowFunctionMenu(null);
                        break;
                    // A right swipe closes the function menu before it would open the main menu,
                    // so one swipe never swaps menus.
                    case MR.Gestures.Direction.Right:
                        if (this.IsRightMenuOpen)
                            this.HideMenu();
                        else if (!this.IsLeftMenuOpen)
                            this.ShowMainMenu();
                        break;
                    }
                };

            mainMenuView.BindingContext = new MainMenuViewModel();

            // Other code can open or close the menus through these messages without holding a
            // reference to the page.
            ServiceLocatorCore.MessagingManager.Subscribe<ShowMainMenuMessage>(this, m => this.ShowMainMenu());
            ServiceLocatorCore.MessagingManager.Subscribe<ShowFunctionMenuMessage>(this, m => this.ShowFunctionMenu(m.Page));
            ServiceLocatorCore.MessagingManager.Subscribe<HideMenuMessage>(this, m => this.HideMenu(m.Force));

            // The open state changes only when the width crosses the tablet threshold: growing
            // into tablet width re-docks the left menu if OpenLeftMenuOnTablet is set, and
            // shrinking closes it. Every resize then re-lays out without animation.
            SizeChanged += delegate
                {
                // currentIsTablet starts false, so a first size of 1200 counts as a crossing and
                // docks the menu.
                if (this.currentIsTablet != this.IsTablet)
                    {
                    if (this.IsTablet && this.OpenLeftMenuOnTablet)
                        this.IsLeftMenuOpen = true;

                    if (!this.IsTablet)
                        this.IsLeftMenuOpen = false;
                    }

                this.currentIsTablet = this.IsTablet;

                this.LayoutContainers(false);
                };

            // ShowStartView is async void; the constructor returns before startup finishes.
            ShowStartView();
            }

        private bool currentIsTablet;
        private readonly IAccountService _accountService;

        /// <summary>
        /// async void: callers carry on before the animations end, so a later call can start while
        /// an earlier one is still awaiting.
        /// </summary>
        private async void LayoutContainers(bool animate)
            {
            ServiceLocatorCore.StatusBarService.UpdateStatusBar(!IsLeftMenuOpen && !IsRightMenuOpen);

            // In tablet width with the left menu open, the content is narrowed to sit beside the
            // menu. Otherwise the content fills the page and the menu lies beneath it, revealed by
            // sliding the content.
            if (IsTablet && IsLeftMenuOpen)
                {
                AbsoluteLayout.SetLayoutBounds(contentContainer, new Rectangle(LeftWidth, 0, Width - LeftWidth, Height));
                AbsoluteLayout.SetLayoutBounds(mainMenuContainer, new Rectangle(0, 0, LeftWidth, Height));
                }
            else
                {
                AbsoluteLayout.SetLayoutBounds(contentContainer, new Rectangle(0, 0, Width, Height));
                AbsoluteLayout.SetLayoutBounds(mainMenuContainer, new Rectangle(0, 0, LeftWidth, Height));
                }

            // The overlay dims content only where a menu covers it: the left menu on a phone, or
            // the function menu anywhere.
            contentOverlay.IsVisible = (IsLeftMenuOpen && !IsTablet) || IsRightMenuOpen;

            if (IsLeftMenuOpen)
                {
                mainMenuContainer.IsVisible = true;

                // On a phone both menus cannot show at once, so opening the left menu pulls the
                // function menu away.
                if (functionMenuContainer.IsVisible && !IsTablet)
                    await HideFunctionMenuContainer();
                }

            double x = 0;

            // On a phone the content slides right by LeftWidth to expose the menu beneath.
            if (IsLeftMenuOpen && !IsTablet)
                x = LeftWidth;

            if (contentContainer.TranslationX != x)
                {
                if (animate)
                    await contentContainer.TranslateTo(x, 0, 250, Easing.CubicOut);
                else
                    contentContainer.TranslationX = x;
                }

            if (IsRightMenuOpen)
                await ShowFunctionMenuContainer();
            else
                await HideFunctionMenuContainer();

            // The main menu is hidden only after the slide back has finished, so it stays visible
            // during the animation.
            if (!IsLeftMenuOpen)
                mainMenuContainer.IsVisible = false;
            }

        private void InitGlobalVars()
            {
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Info, "app started");

            // Decided by device idiom once at startup, independent of the width-based IsTablet.
            GlobalVars.TabletMode = Device.Idiom != TargetIdiom.Phone;
            if (GlobalVars.TabletMode)
                GlobalVars.HeaderHeightPercentage = 0.1f;

            GlobalTheme.CalculatorNumberTextColor = NorneDex.Shared.DAL.Configuration.ElementColor.White;
            GlobalTheme.CalculatorKeyboardColumnSpacing = 1;

            GlobalTheme.MainHeaderBackgroundColor = NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#384042");
            GlobalTheme.MainHeaderTextColor = NorneDex.Shared.DAL.Configuration.ElementColor.White;

            GlobalTheme.OutputFieldBackgroundColor = NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#B2C900");
            GlobalTheme.OutputFieldTextColor = NorneDex.Shared.DAL.Configuration.ElementColor.White;

            GlobalTheme.ChartItemTextColor = NorneDex.Shared.DAL.Configuration.ElementColor.White;

            // Example: Android starts at 22 and then doubles to 44 in tablet mode.
            GlobalTheme.VisualQueryButtonFontSize = Device.RuntimePlatform == Device.Android ? 22 : 24;
            GlobalTheme.VisualQueryTextFontSize = 26;

            var displayMetrics = ServiceLocatorCore.DeviceInfoService;
            GlobalVars.ScreenHeight = displayMetrics.ScreenHeight;
            GlobalVars.ScreenWidth = displayMetrics.ScreenWidth;

            if (Device.RuntimePlatform == Device.Android)
                {
                GlobalVars.BadgeButtonFontSize = 14;
                GlobalVars.BadgeButtonHeight = 22;
                GlobalVars.BadgeButtonWidth = 26;
                }

            // Reads the current global, so it assumes InitGlobalVars runs only once; a second run
            // would scale it again.
            GlobalVars.FunctionFooterButtonHeight = ServiceLocatorCore.DisplayMetricsService.ScaleFontSize(GlobalVars.FunctionFooterButtonHeight);

            // Sizes grow by 1.6 and are truncated by the int cast: an Android badge height of 22
            // becomes 35 (35.2).
            if (GlobalVars.TabletMode)
                {
                GlobalTheme.VisualQueryButtonFontSize *= 2;
                GlobalTheme.VisualQueryTextFontSize *= 2;

                GlobalVars.FunctionButtonSize = (int)(GlobalVars.FunctionButtonSize * 1.6);
                GlobalVars.FunctionButtonFontSize = (int)(GlobalVars.FunctionButtonFontSize * 1.6);

                GlobalVars.FunctionFooterButtonWidth = (int)(GlobalVars.FunctionFooterButtonWidth * 1.6);
                GlobalVars.FunctionFooterButtonFontSize = (int)(GlobalVars.FunctionFooterButtonFontSize * 1.6);

                GlobalVars.BadgeButtonHeight = (int)(GlobalVars.BadgeButtonHeight * 1.6);
                GlobalVars.BadgeButtonWidth = (int)(GlobalVars.BadgeButtonWidth * 1.6);
                GlobalVars.BadgeButtonFontSize = (int)(GlobalVars.BadgeButtonFontSize * 1.6);
                GlobalVars.FormButtonCalculatorFontSize = (int)(GlobalVars.FormButtonCalculatorFontSize * 1.6);
                GlobalVars.FormButtonFooterTextFontSize = (int)(GlobalVars.FormButtonFooterTextFontSize * 1.6);
                }
            }

        private async Task ShowFunctionMenuContainer()
            {
            // The container is placed at X = 1 and then translated by Width - RightWidth. Width
            // 400 ends at 1 + 400 - 401 = 0 and covers the page; width 600 ends at 251 with its
            // right edge at 601.
            AbsoluteLayout.SetLayoutBounds(functionMenuContainer, new Rectangle(1, 0, RightWidth, Height));
            functionMenuContainer.IsVisible = true;

            // The overlay fades and the menu slides together, and the method completes when both
            // finish.
            await Task.WhenAll(contentOverlay.FadeTo(0.6),
                functionMenuContainer.TranslateTo(Width - RightWidth, 0, 250, Easing.CubicOut));
            }

        private async Task HideFunctionMenuContainer()
            {
            try
                {
                // A translation of Width pushes the container past the right edge. Animation
                // failures are only logged, so IsVisible below is still cleared.
                await Task.WhenAll(contentOverlay.FadeTo(0),
                    functionMenuContainer.TranslateTo(Width, 0, 250, Easing.CubicOut));
                }
            catch (Exception e)
                {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                }

            functionMenuContainer.IsVisible = false;
            }

        private async void ShowStartView()
            {
            // Upper bound on how long startup waits for a deep link before choosing a default
            // screen.
            TimeSpan welcomeScreenDelay = TimeSpan.FromSeconds(5);

            var homePage = new HomePageViewModel();
            // The home page is set as root first so something is shown while the awaits below run.
            navigationContainer.RootPage = homePage;

            var firstLaunchManager = new NorneDex.Native.Application.Model.FirstLaunchManager();

            if (firstLaunchManager.IsFirstLaunch)
                {
                try
                    {
                    // A demo data failure is logged and startup goes on without it.
                    await ServiceLocatorCore.DemoDataService.LoadDemoDataAsync();
                    }
                catch (Exception e)
                    {
                    ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, null, e);
                    }
                }

            await homePage.SelectStartPageAsync();

            // Login takes precedence: the deep link wait, single-app and welcome steps are
            // skipped.
            if (await ShouldShowLoginAsync())
                {
                ShowLogin();
                return;
                }

            // Resumes when the deep link source completes or after 5 seconds, whichever comes
            // first.
            await Task.WhenAny(
                App.DeepLinkCompletionSource.Task,
                Task.Delay(welcomeScreenDelay)
            );

            // Result is read only after IsCompleted is true; a completed result of false counts
            // the same as no deep link.
            bool isDeepLinkProcessed = App.DeepLinkCompletionSource.Task.IsCompleted && App.DeepLinkCompletionSource.Task.Result;
            
            if (!isDeepLinkProcessed)
                {
                var installedApps = await ServiceLocatorCore.InstallationService.GetInstalledAppsAsync();
                // With exactly one installed app it is opened directly and the welcome page is
                // skipped, even on first launch.
                if (installedApps.Count == 1)
                    {
                    AppPublic app = installedApps[0];
                    await ServiceLocatorCore.InstallationService.OpenAppAsync(app.Id, null, true);

                    ServiceLocatorCore.TelemetryService.TrackEvent(new SingleAppMode());
                    return;
                    }

                // The welcome page is considered only on first launch, and the telemetry records
                // why it was not shown.
                if (firstLaunchManager.IsFirstLaunch)
                    {
                    var welcomeScreenState = new NorneDex.Native.Application.Model.WelcomeScreenState();

                    if (welcomeScreenState.IsEnabled)
                        {
                        ServiceLocator.NavigationService.ContentPush(new WelcomePageViewModel());
                        ServiceLocatorCore.TelemetryService.TrackEvent(new WelcomePageShown());
                        }
                    else
                        ServiceLocatorCore.TelemetryService.TrackEvent(new WelcomePageNotShown { Reason = "BrandedClient" });
                    }
                }
            else if (firstLaunchManager.IsFirstLaunch)
                {
                ServiceLocatorCore.TelemetryService.TrackEvent(new WelcomePageNotShown { Reason = "DeepLinkFound" });
                }
            }

        private async Task<bool> ShouldShowLoginAsync()
            {
            Account account = await _accountService.GetCurrentAccountAsync();

            // Login is needed only when managed app configuration supplies credentials and no
            // account is signed in yet.
            return ServiceLocatorCore.ManagedAppConfigService.HasCredentials && account == null;
            }

        private void ShowLogin()
            {
            var login = new LoginPageViewModel(LoginMode.ManagedAppConfig);
            ServiceLocator.NavigationService.ContentPush(login);
            }

        /// <summary>
        /// Acts as a toggle. Closing is forced so a docked tablet menu closes too, and opening sets
        /// OpenLeftMenuOnTablet so the menu re-docks after resizes.
        /// </summary>
        public void ShowMainMenu()
            {
            if (IsLeftMenuOpen)
                {
                this.HideMenu(true);
                return;
                }

            this.IsLeftMenuOpen = true;
            this.OpenLeftMenuOnTablet = true;

            this.LayoutContainers(true);

            // Forces a layout pass when the container height does not match its view.
            if (mainMenuContainer.Height != mainMenuView.Height)
                mainMenuContainer.ForceLayout();

            NorneDex.Native.Domain.ServiceLocatorCore.MessagingManager.Send<MenuStateMessage>(new LeftMenuOpenedMessage());
            }

        /// <summary>
        /// Also a toggle. A null page asks the current page for its menu, and a default menu with
        /// no items opens nothing. A page that stays null opens the container with whatever it
        /// showed last.
        /// </summary>
        public async void ShowFunctionMenu(FunctionPageViewModel page)
            {
            if (IsRightMenuOpen)
                {
                this.HideMenu();
                return;
                }

            if (page == null && navigationContainer.CurrentPage != null)
                page = await navigationContainer.CurrentPage.GetFunctionMenuAsync();

            if (page is DefaultFunctionPageViewModel defaultPageViewModel
                && defaultPageViewModel.Items.Count == 0)
                return;

            if (page != null)
                ServiceLocator.NavigationService.FunctionMenuNavigateTo(page, true);

            IsRightMenuOpen = true;
            this.LayoutContainers(true);

            if (functionMenuContainer.Height != functionMenuView.Height)
                functionMenuContainer.ForceLayout();

            NorneDex.Native.Domain.ServiceLocatorCore.MessagingManager.Send<MenuStateMessage>(new RightMenuOpenedMessage());
            }

        public void HideMenu(bool force = false)
            {
            bool wasLeftMenuOpen = this.IsLeftMenuOpen;
            bool wasRightMenuOpen = this.IsRightMenuOpen;

            // In tablet width the docked left menu survives an ordinary hide; only force closes
            // it. The function menu always closes.
            if (!this.IsTablet || force)
                {
                this.IsLeftMenuOpen = false;
                this.OpenLeftMenuOnTablet = false;
                }

            this.IsRightMenuOpen = false;

            this.LayoutContainers(true);

            // The keyboard is dismissed on every hide, even when no menu was open.
            NorneDex.Native.Domain.ServiceLocatorCore.KeyboardService.HideKeyboard();

            // The left-closed message is sent only for a real transition; the right-closed message
            // is sent whenever the function menu had been open.
            if (wasLeftMenuOpen && !this.IsLeftMenuOpen)
                NorneDex.Native.Domain.ServiceLocatorCore.MessagingManager.Send<MenuStateMessage>(new LeftMenuClosedMessage());
            if (wasRightMenuOpen)
                NorneDex.Native.Domain.ServiceLocatorCore.MessagingManager.Send<MenuStateMessage>(new RightMenuClosedMessage());
            }

        private void ContentOverlay_Tapped(object sender, EventArgs e)
            {
            this.HideMenu();
            }

        /// <summary>
        /// Back is handled in order: navigation inside the function menu, closing menus, the
        /// current page's own navigation, a view that handles back itself, and popping the back
        /// stack. Returning true stops the platform default.
        /// </summary>
        protected override bool OnBackButtonPressed()
            {
            if (IsRightMenuOpen && functionMenuView.CanGoBack)
                {
                functionMenuView.NavigateBack();
                return true;
                }

            if (IsRightMenuOpen)
                {
                HideMenu();
                return true;
                }

            if (IsLeftMenuOpen && !IsTablet)
                {
                HideMenu();
                return true;
                }

            if (navigationContainer.CurrentPage is NorneDex.Native.Domain.Navigation.INavigationContainer navigationViewModel
                && navigationViewModel.CanNavigateBack())
                {
                navigationViewModel.NavigateBack();
                return true;
                }

            if (navigationContainer.CurrentView is Views.Base.IBackButtonAwareView backButtonAwareView
                && backButtonAwareView.OnBackButtonPressed())
                return true;

            if (navigationContainer.BackStack.Any())
                {
                navigationContainer.Pop(false);
                return true;
                }

            // Reached only when nothing in the shell handled the back press.
            return base.OnBackButtonPressed();
            }
        }
    }
