/*
 * Hosts an app page made of a title bar, a header image and main content, and keeps their spacing
 * and look in step with sizes, bound properties and scrolling. When no child of the content asks
 * for unlimited height, the content goes inside a scroll view, and on platforms other than UWP
 * that scroll view sits inside a pull-to-refresh view. Scroll events then fade the title bar, move
 * and zoom the header, and show or hide a summary overlay. Resizing the title bar or header reruns
 * the margin and padding calculation. Popup show and hide messages enable or disable the controls,
 * but only when the sender is this page's own app view model.
 */
using System;
using System.Linq;
using cyrolin.Core.Effects;
using cyrolin.Core.Layouts;
using cyrolin.Core.Legacy;
using cyrolin.Core.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Messages;
using cyrolin.Core.Messages;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Native.Domain;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;

namespace cyrolin.Core.Views.App
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppContentPage : ContentView, IViewLifecycle
    {
        public AppContentPage()
        {
            InitializeComponent();

            // The rounded title bar height feeds the margins and padding, so every resize has to
            // recompute them.
            titleBar.SizeChanged += (s, e) => UpdateLayout();

            headerImage.SizeChanged += (s, e) => UpdateLayout();
            // Header height affects both the presenter padding and the zoom ratio, so the header
            // needs both updates.
            headerImage.SizeChanged += (s, e) => UpdateHeader();

            // This runs before MainContent is set, so the presenter and scroll view are still
            // null. Padding is skipped, the scroll offset counts as 0 and the overlay stays
            // hidden.
            UpdateLayoutAndView();

            // Subscribe to show/hide messages
            ServiceLocatorCore.MessagingManager.Subscribe<ShowEvaluationPopupMessage>(this, m => UpdateContentIsEnabled(m.Sender, false));
            ServiceLocatorCore.MessagingManager.Subscribe<HideEvaluationPopupMessage>(this, m => UpdateContentIsEnabled(m.Sender, true));
        }

        private ScrollView _scrollView;
        private ContentView _mainPresenter; // If scrolling is enabled, the main content will be displayed in a scroll view. This content view has to be wrapped around all the content of the scroll view.
        /// <summary>
        /// Only CollapseHeader sets this, and nothing clears it. While it is true, the presenter
        /// padding leaves out the header height.
        /// </summary>
        private bool _headerCollapsed;

        /// <summary>
        /// The colour's alpha decides which layout mode UpdateLayout picks, so a change re-runs the
        /// layout as well as recolouring the bar.
        /// </summary>
        public static readonly BindableProperty TitleBarBackgroundColorProperty = BindableProperty.Create(nameof(TitleBarBackgroundColor), typeof(Color), typeof(AppContentPage), Color.Transparent, BindingMode.OneWay,
            propertyChanged: (s, oldValue, newValue) =>
            {
                var instance = (AppContentPage)s;
                instance.UpdateLayout();
                instance.UpdateTitleBar();
            });

        public Color TitleBarBackgroundColor
        {
            get => (Color) GetValue(TitleBarBackgroundColorProperty);
            set => SetValue(TitleBarBackgroundColorProperty, value);
        }

        public static readonly BindableProperty TitleBarFadeProperty = BindableProperty.Create(nameof(TitleBarFade), typeof(bool), typeof(AppContentPage), false, BindingMode.OneWay,
            propertyChanged: (s, oldValue, newValue) =>
            {
                var instance = (AppContentPage)s;
                instance.UpdateTitleBar();
            });

        public bool TitleBarFade
        {
            get => (bool)GetValue(TitleBarFadeProperty);
            set => SetValue(TitleBarFadeProperty, value);
        }

        /// <summary>
        /// Every change rebuilds the presenter and its scroll or refresh wrappers from scratch.
        /// </summary>
        public static readonly BindableProperty MainContentProperty = BindableProperty.Create(nameof(MainContent), typeof(AppRootLayout), typeof(AppContentPage), null, BindingMode.OneWay,
            propertyChanged: (s, oldValue, newValue) =>
            {
                var instance = (AppContentPage)s;
                instance.UpdateMainContent();
            });

        public AppRootLayout MainContent
        {
            get => (AppRootLayout)GetValue(MainContentProperty);
            set => SetValue(MainContentProperty, value);
        }

        /// <summary>
        /// Collapses at most once. It drops the header from the padding, then starts the presenter
        /// lower by the space that was removed and slides it back to 0 over 500 ms.
        /// </summary>
        public void CollapseHeader()
        {
            if (_headerCollapsed)
            {
                return;
            }

            _headerCollapsed = true;

            UpdateLayout();

            double headerHeight = headerImage.Height;
            // A translucent bar overlaps the header, so the visible shift is the header minus the
            // bar. For example, a 200 header under a 56 bar gives 144.
            if (titleBar.BackgroundColor.A < 1)
            {
                headerHeight = Math.Max(headerHeight - titleBar.Height, 0);
            }

            if (headerHeight == 0)
            {
                return;
            }

            _mainPresenter.TranslationY = headerHeight;
            _mainPresenter.TranslateTo(0, 0, 500, Easing.CubicOut);
        }

        private void UpdateLayout()
        {
            // The layout uses the rounded height. A height that is not a whole number is reported
            // on roughly 1% of calls.
            double titleBarHeight = Math.Round(titleBar.Height);

            if (titleBarHeight != titleBar.Height && new Random().NextDouble() < 0.01)
            {
                ServiceLocatorCore.TelemetryService.TrackEvent(new InvalidTitleBarHeight { MeasuredHeight = titleBar.Height });
            }

            // An opaque title bar that does not fade pushes the header and the content below it
            // through margins, and the padding only has to reserve the header.
            if ((TitleBarFade == false) && (TitleBarBackgroundColor.A >= 1))
            {
                headerImage.Margin = new Thickness(0, titleBarHeight, 0, 0);
                mainContent.Margin = new Thickness(0, titleBarHeight, 0, 0);

                if (_mainPresenter != null)
                {
                    _mainPresenter.Padding = new Thickness(0, _headerCollapsed ? 0 : headerImage.Height, 0, 0);
                }
            }
            else
            {
                headerImage.Margin = new Thickness(0);
                mainContent.Margin = new Thickness(0);

                if (_mainPresenter != null)
                {
                    // Content starts under the translucent bar, so the padding is the larger of
                    // the bar and the header. With a 56 bar and a 200 header that is 200, or 56
                    // once collapsed.
                    _mainPresenter.Padding = new Thickness(0, Math.Max(titleBarHeight, _headerCollapsed ? 0 : headerImage.Height), 0, 0);
                }
            }
        }

        private void UpdateTitleBar()
        {
            double titleBarBackgroundAlpha = 1;

            if (TitleBarFade)
            {
                // Alpha ramps up over the first 100 units of scroll. ScrollY 50 gives 0.5, 250
                // clamps to 1, and pulling past the top clamps to 0.
                titleBarBackgroundAlpha = (_scrollView?.ScrollY ?? 0) / 100;
                if (titleBarBackgroundAlpha > 1) titleBarBackgroundAlpha = 1;
                if (titleBarBackgroundAlpha < 0) titleBarBackgroundAlpha = 0;
            }

            // Without fading the factor stays 1, so the bound colour's own alpha is used.
            titleBar.BackgroundColor = TitleBarBackgroundColor.MultiplyAlpha(titleBarBackgroundAlpha);
        }

        private void UpdateHeader()
        {
            // Without a scroll view the offset is 0, which leaves the header unmoved at scale 1.
            double scrollOffset = _scrollView?.ScrollY ?? 0;

            // Header parallax effect
            headerImage.TranslationY = -scrollOffset / 2;

            // Header zoom effect
            if ((scrollOffset < 0) && (headerImage.Height > 0))
            {
                // Pulling past the top enlarges the header. An offset of -50 on a 200-high header
                // gives a scale of 1.25. The height check avoids dividing by zero.
                headerImage.Scale = -scrollOffset / headerImage.Height + 1;
            }
            else
            {
                headerImage.Scale = 1;
            }
        }

        private void UpdateOverlays()
        {
            var bindingContext = BindingContext as FormAppPageViewModel;

            if ((bindingContext?.SummaryInfo != null) && (_scrollView != null))
            {
                // The overlay stays visible until the view is within 50 units of the bottom. With
                // content 1000 and viewport 600, it shows while ScrollY is below 350.
                summaryOverlayPresenter.IsVisible = _scrollView.ScrollY < _scrollView.ContentSize.Height - _scrollView.Height - 50;
            }
            else
            {
                summaryOverlayPresenter.IsVisible = false;
            }
        }

        private void UpdateMainContent()
        {
            // Append a container that will apply the header padding if necessary

            _mainPresenter = new ContentView();
            // UpdateLayout sets this wrapper's padding to make room for the header and the title
            // bar.
            _mainPresenter.Content = MainContent;

            View content;

            // Any child whose height type is Unlimited turns scrolling off. A null MainContent
            // also turns it off, leaving a presenter with no content.
            if ((MainContent != null) && !MainContent.Children.Any(x => AppLayout.GetElementHeight(x).Type == ElementUnitType.Unlimited))
            {
                _scrollView = new ScrollView
                {
                    Content = _mainPresenter
                };

                // These handlers belong to the new scroll view, so each rebuild wires up its own.
                _scrollView.Scrolled += (s, e) => UpdateTitleBar();
                _scrollView.Scrolled += (s, e) => UpdateHeader();
                _scrollView.Scrolled += (s, e) => UpdateOverlays();
                _scrollView.SizeChanged += (s, e) => UpdateOverlays();
                _scrollView.LayoutChanged += (s, e) => UpdateOverlays();

                ScrollViewEffects.SetDisableContentInsetAdjustment(_scrollView, true);

                // UWP does not support refresh views
                if (Device.RuntimePlatform == "UWP")
                {
                    content = _scrollView;
                }
                else
                {
                    var refreshView = new RefreshView()
                    {
                        Content = _scrollView
                    };

                    // Both bindings use property paths on the binding context, resolved by name.
                    refreshView.SetBinding(RefreshView.IsRefreshingProperty, "IsRefreshing");
                    refreshView.SetBinding(RefreshView.CommandProperty, "RefreshCommand");

                    content = refreshView;
                }
            }
            else
            {
                // Clearing this makes the scroll-driven updates treat the offset as 0 and hide the
                // overlay.
                _scrollView = null;

                content = _mainPresenter;
            }

            // Recomputing before swapping the content means the new presenter is already padded
            // when it appears.
            UpdateLayoutAndView();

            mainContent.Content = content;
        }

        private void UpdateLayoutAndView()
        {
            UpdateLayout();
            UpdateTitleBar();
            UpdateHeader();
            UpdateOverlays();
        }

        private void UpdateContentIsEnabled(IApplication sender, bool isEnabled)
        {
            if (sender == null)
            {
                throw new ArgumentNullException(nameof(sender));
            }

            // Compares by reference. Without a matching binding context this value is null, so
            // every message is ignored.
            var senderViewModel = (BindingContext as FormAppPageViewModel)?.Context.AppViewModel;

            if (sender != senderViewModel)
            {
                // This is an indirect check that 'sender' is the underlying controller of the current context
                // While this works at the moment, it would probably be more elegant to send a different object such as a scan
                // as a sender.
                return;
            }

            // The function button and action button are not tied to this context
            // This it is important to disable all controls separately

            mainContainer.IsEnabled = isEnabled;
            functionButton.IsEnabled = isEnabled;
            actionButton.IsEnabled = isEnabled;
        }

        /// <summary>
        /// Forwards to the view model only when the binding context is a FormAppPageViewModel;
        /// otherwise it does nothing.
        /// </summary>
        public void OnAppearingCustom()
        {
            (BindingContext as FormAppPageViewModel)?.OnPageAppearing();
        }

        public void OnDisappearingCustom()
        {
            (BindingContext as FormAppPageViewModel)?.OnPageDisappearing();
        }
    }
}
