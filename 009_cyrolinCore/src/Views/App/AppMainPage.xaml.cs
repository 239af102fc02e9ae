/*
 * Hosts an app's content in a container that can be shown at full size or as a narrower sheet
 * docked to the bottom, next to a side web view, a stack of popups and an evaluation popup.
 * Messages from the messaging manager drive popups and menu-state changes, and only those whose
 * Sender equals this view's BindingContext are acted on. The layout choice depends on the current
 * width, a full-screen preference saved per app, and whether the left menu is open.
 * OnAppearingCustom needs a FormMainPageViewModel as BindingContext: it loads the saved
 * preference, creates the processor that the resize button uses to save it, and fades the content
 * in. OnDisappearingCustom drops the menu subscription, and OnAppearingCustom renews it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading;
using cyrolin.Core.Controls;
using cyrolin.Core.Legacy;
using cyrolin.Core.Messages;
using cyrolin.Core.Pages;
using cyrolin.Core.Views.Base;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using cyrolin.Core.Animations;

namespace cyrolin.Core.Views.App
{
    // Compiled: ExtendedFrame's own CornerRadius hides Frame's, which the run-time XAML reader can't tell apart.
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppMainPage : ContentView, IBackButtonAwareView, IViewLifecycle
    {
        /// <summary>
        /// Changing this re-runs UpdateWebView, so switching to full screen hides the side web
        /// view.
        /// </summary>
        public static readonly BindableProperty IsFullScreenProperty = BindableProperty.Create(
            nameof(IsFullScreen),
            typeof(bool),
            typeof(AppMainPage),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (s, oldValue, newValue) => ((AppMainPage)s).UpdateWebView());

        /// <summary>
        /// Target width of the content container when minimised.
        /// </summary>
        private const double WidthForMinimisedView = 600;
        /// <summary>
        /// Share of this view's height used by the minimised container, e.g. 800 tall gives 760.
        /// </summary>
        private const double HeightRatio = 0.95;
        private const double CornerRadius = 10;
        /// <summary>
        /// Widths at or below this never minimise, hide the web view and hide the min/max button.
        /// </summary>
        private const double MinWidthThresholdForMinMaxFeature = 700;

        private FullScreenSettingProcessor _fullScreenSettingProcessor;

        /// <summary>
        /// Saved full-screen preference: true means full screen, false means minimised, and null
        /// means none was chosen.
        /// </summary>
        private bool? _fullScreenSetting;

        /// <summary>
        /// True when no preference or a false preference is stored and the width exceeds 700. For
        /// example, at width 1024 with null it is true, with true it is false, and at width 650 it
        /// is always false.
        /// </summary>
        private bool IsForcedToMinimize =>
            (!_fullScreenSetting.HasValue || !_fullScreenSetting.Value) &&
            Width > MinWidthThresholdForMinMaxFeature;

        public bool IsFullScreen
        {
            get { return (bool)GetValue(IsFullScreenProperty); }
            set { SetValue(IsFullScreenProperty, value); }
        }

        /// <summary>
        /// Guid.Empty means no menu-state subscription is active, which OnAppearingCustom and
        /// OnDisappearingCustom both test.
        /// </summary>
        private Guid _menuStateMessageSubscriptionToken;

        public AppMainPage ()
        {
            InitializeComponent ();

            // Kept hidden and transparent until OnAppearingCustom fades it in.
            appContentContainer.IsVisible = false;
            SizeChanged += (s, e) => UpdateWebView();

            // Handle ProgressPopup.
            ServiceLocatorCore.MessagingManager.Subscribe<PopupMessage>(this, m => ProcessPopupMessage(m));
            ServiceLocatorCore.MessagingManager.Subscribe<PopupDialogMessage>(this, m => ProcessPopupMessage(m));
            ServiceLocatorCore.MessagingManager.Subscribe<ShowEvaluationPopupMessage>(this, m => ShowEvaluationPopup(m));
            ServiceLocatorCore.MessagingManager.Subscribe<HideEvaluationPopupMessage>(this, m => HideEvaluationPopup(m));

            //Handle Menu State
            _menuStateMessageSubscriptionToken = ServiceLocatorCore.MessagingManager
                .Subscribe<MenuStateMessage>(this, (m) => OnMenuStateChanged(m));

            appContentContainer.Opacity = 0;
        }

        private void UpdateWebView()
        {
            // The web view takes the width left over beyond 700; for example, width 1000 gives
            // 300.
            webView.IsVisible = Width > MinWidthThresholdForMinMaxFeature && !IsFullScreen;
            webView.WidthRequest = Width - MinWidthThresholdForMinMaxFeature;
        }

        private void CheckLayoutWidth()
        {
            // No layout changes are made while the splash state is current.
            if (ServiceLocatorCore.ApplicationStateService.CurrentApplicationState == ApplicationState.AppSplash)
            {
                return;
            }

            // Skipped until the view has a real width from layout.
            if (Width > 0)
            {
                // An open left menu forces the maximised layout even when minimising would
                // otherwise apply.
                if (IsForcedToMinimize && !RootPage.Current.IsLeftMenuOpen)
                {
                    MinimizeLayout();
                }
                else
                {
                    MaximizeLayout();
                }
                CheckMinMaxButtonVisibility();
            }
        }

        private void OnMenuStateChanged(MenuStateMessage state)
        {
            // Opening the left menu always maximises. Closing it only minimises again when the
            // preference and width call for it; otherwise the layout is left as it was.
            if (state is LeftMenuOpenedMessage)
            {
                MaximizeLayout();
            }
            else if (state is LeftMenuClosedMessage)
            {
                if (IsForcedToMinimize)
                {
                    MinimizeLayout();
                }
            }
            CheckMinMaxButtonVisibility();
        }

        private void MinimizeLayout()
        {
            // The container is centred, sits at the bottom, and has rounded top corners only, like
            // a sheet.
            appContentContainer.HorizontalOptions = LayoutOptions.Center;
            appContentContainer.VerticalOptions = LayoutOptions.End;
            appContentContainer.CornerRadius = new CornerRadius(CornerRadius, CornerRadius, 0, 0);

            // The target size is set through ViewAnimatedProperties, not through WidthRequest or
            // HeightRequest.
            ViewAnimatedProperties.SetWidthToAnimateTo(appContentContainer, WidthForMinimisedView);
            ViewAnimatedProperties.SetHeightToAnimateTo(appContentContainer, Height * HeightRatio);
        }

        private void MaximizeLayout()
        {
            appContentContainer.CornerRadius = new CornerRadius(0, 0, 0, 0);
            // Maximising targets this view's full current width and height.
            ViewAnimatedProperties.SetWidthToAnimateTo(appContentContainer, Width);
            ViewAnimatedProperties.SetHeightToAnimateTo(appContentContainer, Height);
        }

        public bool OnBackButtonPressed()
        {
            // The topmost progress popup, taken as the last child, is cancelled first. The back
            // press is consumed only if such a popup exists.
            if (popupContainer.Children.Count > 0)
            {
                var viewModel = popupContainer.Children
                    .Select(x => x.BindingContext)
                    .OfType<ProgressPopupViewModel>()
                    .LastOrDefault();
                if (viewModel != null)
                {
                    viewModel.CancelCommand.TryExecute();
                    return true;
                }
            }

            // Otherwise the navigation stack is popped without animation, and false is returned
            // when nothing could be handled.
            if (navigationContainer.BackStack.Any())
            {
                navigationContainer.Pop(false);
                return true;
            }
            return false;
        }

        private void ProcessPopupMessage(PopupMessage m)
        {
            if (m == null)
            {
                throw new ArgumentNullException("m");
            }
            // Messages meant for another page's view model are ignored.
            if (m.Sender != BindingContext)
            {
                return;
            }

            View view;
            if (!m.Hide)
            {
                view = new ProgressPopup
                {
                    BindingContext = m.ViewModel
                };
            }
            else
            {
                // Hiding removes the most recently added popup that shares the message's view
                // model, and nothing happens if none is found.
                view = popupContainer.Children
                    .LastOrDefault(x => x.BindingContext == m.ViewModel);
                if (view == null)
                {
                    return;
                }
            }

            UpdatePopupContainer(view, m.Hide);
        }

        private void ProcessPopupMessage(PopupDialogMessage m)
        {
            if (m == null)
            {
                throw new ArgumentNullException("m");
            }
            if (m.Sender != BindingContext)
            {
                return;
            }

            UpdatePopupContainer(m.Dialog, m.Hide);
        }

        /// <summary>
        /// Popups stack in popupContainer. The container fades in only when the first popup arrives
        /// and fades out only when the last one leaves.
        /// </summary>
        private async void UpdatePopupContainer(View view, bool hide = false)
        {
            if (view == null)
            {
                return;
            }

            if (hide)
            {
                popupContainer.Children.Remove(view);
                if (popupContainer.Children.Count == 0)
                {
                    await popupContainer.FadeTo(0);
                }
                // The count is checked again after the fade, because a popup may have been added
                // while it ran, and hiding the container then would hide that popup.
                if (popupContainer.Children.Count == 0)
                {
                    popupContainer.IsVisible = false;
                }
            }
            else
            {
                popupContainer.Children.Add(view);
                if (popupContainer.Children.Count == 1)
                {
                    popupContainer.IsVisible = true;
                    // The container is laid out before it fades to full opacity.
                    popupContainer.ForceLayout();
                    await popupContainer.FadeTo(1);
                }
            }
        }

        private async void ShowEvaluationPopup(ShowEvaluationPopupMessage m)
        {
            if (m == null)
            {
                throw new ArgumentNullException("m");
            }
            if (m.Sender != BindingContext)
            {
                return;
            }

            // The evaluation popup goes straight into rootGrid, aligned to the bottom, and is not
            // placed in the popup stack.
            var popup = new EvaluationPopup
            {
                BindingContext = m.Popup,
                VerticalOptions = LayoutOptions.End
            };
            rootGrid.Children.Add(popup);
            await ViewAnimation.EvaluationPopupAppear.AnimateAsync(popup);
        }

        private async void HideEvaluationPopup(HideEvaluationPopupMessage m)
        {
            if (m == null)
            {
                throw new ArgumentNullException("m");
            }
            if (m.Sender != BindingContext)
            {
                return;
            }

            // Only the first evaluation popup found is removed, and only after its disappear
            // animation finishes.
            var popup = rootGrid.Children.OfType<EvaluationPopup>().FirstOrDefault();
            if (popup == null)
            {
                return;
            }

            await ViewAnimation.EvaluationPopupDisappear.AnimateAsync(popup);
            rootGrid.Children.Remove(popup);
        }

        private async void Handle_App_Resize(object sender, MinimizeMaximizeButton.TappedEventArgs e)
        {
            // Maximising stores true, minimising stores false, and any other action clears the
            // preference to null. The result is saved with the processor created in
            // OnAppearingCustom.
            switch (e.Action)
            {
                case MinimizeMaximizeButton.Actions.ToMaximize:
                    MaximizeLayout();
                    _fullScreenSetting = true;
                    break;
                case MinimizeMaximizeButton.Actions.ToMinimize:
                    MinimizeLayout();
                    _fullScreenSetting = false;
                    break;
                default:
                    _fullScreenSetting = null;
                    break;
            }

            await _fullScreenSettingProcessor.SaveAsync(_fullScreenSetting);
        }

        public async void OnAppearingCustom()
        {
            var formMainPageViewModel = BindingContext as FormMainPageViewModel;
            if (formMainPageViewModel == null)
            {
                // The view model's app Id is needed to key the saved preference.
                throw new NullReferenceException("BindingContext of AppMainPage is null.");
            }

            // Subscribes again after OnDisappearingCustom has cleared the token.
            if (_menuStateMessageSubscriptionToken == default(Guid))
            {
                _menuStateMessageSubscriptionToken = ServiceLocatorCore.MessagingManager
                    .Subscribe<MenuStateMessage>(this, (m) => OnMenuStateChanged(m));
            }

            _fullScreenSettingProcessor = new FullScreenSettingProcessor(formMainPageViewModel.Context.App.Id);

            _fullScreenSetting = await _fullScreenSettingProcessor.GetAsync();

            // A saved full-screen preference makes the button offer the minimise action.
            if (_fullScreenSetting.HasValue && _fullScreenSetting.Value)
            {
                minMaxControl.CurrentAction = MinimizeMaximizeButton.Actions.ToMinimize;
            }

            // The layout is applied once here with the loaded preference, and after that on every
            // size change.
            CheckLayoutWidth();

            SizeChanged += (s, e) => CheckLayoutWidth();

            // The content becomes visible after a 250 ms delay and then fades to full opacity.
            await Task.Delay(250);

            appContentContainer.IsVisible = true;
            await appContentContainer.FadeTo(1);
        }

        public void OnDisappearingCustom()
        {
            if (_menuStateMessageSubscriptionToken != default(Guid))
            {
                ServiceLocatorCore.MessagingManager.Unsubscribe<MenuStateMessage>(_menuStateMessageSubscriptionToken);
                _menuStateMessageSubscriptionToken = default(Guid);
            }
        }

        private void CheckMinMaxButtonVisibility()
        {
            // Shown only when the width exceeds 700 and both the left and right menus are closed.
            minMaxButton.IsVisible = Width > MinWidthThresholdForMinMaxFeature &&
                !RootPage.Current.IsLeftMenuOpen &&
                !RootPage.Current.IsRightMenuOpen;
        }
    }
}
