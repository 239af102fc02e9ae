/*
 * Hosts a multi-page form app. It builds one page view model per configured page, switches between
 * them through tabs or a navigation stack, and runs startup checks for pending uploads, updates
 * and evaluation status. Navigation actions are routed to the page that holds their target. Detail
 * dialogs are shown and closed with slide animations. Files picked for upload are held until they
 * are sent. Export values are gathered from the shared workbook, uploaded files and, when
 * configured, the device location. Every page shares the single `_xlsManager`.
 */
using NorneDex.Native.Application;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Navigation;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.Util;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.App;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using cyrolin.Core.Legacy.FormEditors;	
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;				
using NorneDex.Native.Application.Services;		
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Domain.ResourceInstallation;
using Xamarin.Essentials;
using Xamarin.Forms;
using cyrolin.Core.Model;
using cyrolin.Core.Messages;
using Color = NorneDex.Shared.DAL.Configuration.ElementColor;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// Page 0 is created and shown first in the constructor. Later pages are created right after,
    /// but each one loads its content only when it first becomes current, through
    /// `OnCurrentPageChanged`.
    /// </summary>
    public class FormMainPageViewModel : PageViewModel, INavigationContainer, INavigationAware, IApplication
    {
        private object _content;
        private View _currentContent;
        private FormAppPageViewModel _currentPage;
        private PageTabViewModel[] _pageTabs;
        private FillStackLayoutMode _pageTabsFillMode;
        private double _pageTabsHeight;
        private bool _pageTabsVisible;
        private bool _isFullScreen;
        private string _helpUrl;
        private ImageSource _splashScreenImage;
        private bool _shouldShowBanner;
        private readonly IXlsManager _xlsManager;
        private readonly AppParameters _appParameters;
        /// <summary>
        /// The first page. It is also `Children[0]`, and `UpdateApp` tracks its activity while the
        /// app is updated.
        /// </summary>
        private readonly FormAppPageViewModel _subFormAppPage;
        public object Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        public View CurrentContent
        {
            get => _currentContent;
            set => SetProperty(ref _currentContent, value);
        }

        public FormAppPageViewModel CurrentPage
        {
            get { return _currentPage; }
            set
            {
                // `SetProperty` returns true only when the value actually changed. Re-assigning
                // the same page therefore never re-runs `ShowPage` or raises `CurrentPageChanged`.
                if (SetProperty(ref _currentPage, value))
                {
                    ShowPage(value);
                }
            }
        }

        public PageTabViewModel[] PageTabs
        {
            get => _pageTabs;
            set => SetProperty(ref _pageTabs, value);
        }

        public FillStackLayoutMode PageTabsFillMode
        {
            get => _pageTabsFillMode;
            set => SetProperty(ref _pageTabsFillMode, value);
        }

        public double PageTabsHeight
        {
            get => _pageTabsHeight;
            set => SetProperty(ref _pageTabsHeight, value);
        }

        public bool PageTabsVisible
        {
            get => _pageTabsVisible;
            set => SetProperty(ref _pageTabsVisible, value);
        }

        /// <summary>
        /// Should Fullscreen be shown? (No Statusbar, normal well under the statusbar)
        /// </summary>
        public bool IsFullScreen
        {
            get => _isFullScreen;
            set => SetProperty(ref _isFullScreen, value);
        }

        public string HelpUrl
        {
            get => _helpUrl;
            set => SetProperty(ref _helpUrl, value);
        }

        public ImageSource SplashScreenImage
        {
            get => _splashScreenImage;
            set => SetProperty(ref _splashScreenImage, value);
        }
        
        public bool ShouldShowBanner 
        {
            get => _shouldShowBanner; 
            set => SetProperty(ref _shouldShowBanner, value);
        }

        public ICommand BannerTappedCommand { get; private set; }

        // Navigation
        public NavigationManager AppNavigation { get; } = ServiceLocator.NavigationService.CreateManager();

        public CoreAppContext Context { get; }

        /// <summary>
        /// Holds the page view models in creation order. `ShowPageIndex` indexes it by position,
        /// which matches `PageIndex` as long as no configured page was skipped for being null.
        /// </summary>
        public List<FormAppPageViewModel> Children = new List<FormAppPageViewModel>();

        public int PagesCount { get; }

        /// <summary>
        /// Filled from the config's `DisablePageSelection` flag. When true, tabs are hidden and
        /// `DispatchActionAsync` pushes pages after the first one as new entries on
        /// `AppNavigation`.
        /// </summary>
        public bool EnablePageNavigation { get; }

        public event EventHandler CurrentPageChanged;

        /// <summary>
        /// `ShowEvaluationPopup` waits on this task, so the evaluation popup appears only after
        /// this source is completed.
        /// </summary>
        public TaskCompletionSource<object> DataLoadedTcs { get; } = new TaskCompletionSource<object>();

        public Task DataLoaded => DataLoadedTcs.Task;

        /// <summary>
        /// Used as a stack of open detail dialogs. `ShowDetailDialog` closes any open one first, so
        /// at most one is normally present.
        /// </summary>
        private readonly List<View> _detailDialogs = new List<View>();
        public Dictionary<string, object> InitialValues { get; set; }
        // Loaded calculation from order list
        public AppCalculationPublic LoadedCalculation { get; set; }

        public bool LocationPermissionsDenied { get; set; }
        
        /// <summary>
        /// Guards `DispatchActionAsync`. While one dispatch is tracked as active, further actions
        /// are dropped instead of queued.
        /// </summary>
        private readonly ActivityTracker _navigationActivity = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();
        /// <summary>
        /// Files picked for an element but not yet sent. Each element keeps at most one file, and a
        /// new pick replaces the old one.
        /// </summary>
        private readonly Dictionary<ElementConfig, FileReference> _pendingFiles = new Dictionary<ElementConfig, FileReference>();
        /// <summary>
        /// Server results of finished uploads, keyed by element. `GetValuesForExportAsync` writes
        /// them into the export under the element's Id.
        /// </summary>
        private readonly Dictionary<ElementConfig, object> _uploadedFiles = new Dictionary<ElementConfig, object>();
        
        public FormMainPageViewModel(AppPublic app, AppParameters parameters) : base(null, null)
        {
            // The telemetry event is sent before the context exists. A null app would otherwise
            // fail first when its Id is read.
            if (app == null) throw new ArgumentNullException(nameof(app));
			ServiceLocatorCore.TelemetryService.TrackEvent(new OpenApp(app));
            Context = new CoreAppContext(app, ViewModelReference.Create(this));
            _appParameters = parameters;
            // Falls back to the bundled splash image when the app config has none.
            SplashScreenImage = (ImageSource)(Context.AppConfig.SplashScreenImage ?? ImageNames.GetImage("appsplashbackground.png"));
            EnablePageNavigation = Context.AppConfig.DisablePageSelection;
            // Full screen is on unless the config explicitly sets it to false.
            IsFullScreen = Context.AppConfig.EnableFullScreen ?? true;
            HelpUrl = "https://help.example/resource-help.html?appId=" + Uri.EscapeDataString(app.Id) + "&utm_source=native-client&utm_medium=altenor";
            _xlsManager = ServiceLocator.XlsManagerFactory.Create(Context.AppConfig.ManualRecalc);
            // At least one page is required, since `Pages.First()` further down throws on an empty
            // list.
            PagesCount = Context.AppConfig.Pages.Count;
            var tabs = new List<PageTabViewModel>();
            var tabsSelectionColor = Context.AppConfig.PageTabsSelectionColor ?? Color.FromHex("#08679A");
            for(int i = 0; i < PagesCount; i++)
            {
                // The loop variable is copied into a local so each tab's lambdas capture their own
                // index. C# `for` loops share one variable across iterations, so capturing `i`
                // directly would leave every tab pointing past the last page.
                var pageIndex = i;
                var page = Context.AppConfig.Pages.ElementAtOrDefault(pageIndex);
                if(page == null) continue;
                // The last argument marks the final tab. With three pages, only the tab for
                // `pageIndex` 2 gets true, because 2 + 1 == 3.
                tabs.Add(new PageTabViewModel(
                    page.Caption,
                    null,
                    tabsSelectionColor,
                    () => ShowPageIndex(pageIndex),
                    () => CurrentPage?.PageIndex == pageIndex,
                    (pageIndex + 1) == PagesCount));
            }
            PageTabs = tabs.ToArray();
            PageTabsFillMode = Context.AppConfig.PageTabsFillMode;
            // A value of -1 stands in when the config gives no tab height.
            PageTabsHeight = Context.AppConfig.PageTabsHeight ?? -1;
            // Tabs show only with two or more pages and when `EnablePageNavigation` is off. In
            // that mode, pages are reached through actions instead.
            PageTabsVisible = tabs.Count > 1 && !EnablePageNavigation;
                        
            BannerTappedCommand = new AsyncCommand(() => Browser.OpenAsync(Strings.NorneDexWebSiteUrl));
            _subFormAppPage = new FormAppPageViewModel(Context, Context.AppConfig.Pages.First(), 0, PagesCount, _xlsManager, parameters);
            // Lets key input on the first page switch pages through `ShowPageIndex`. Later pages
            // get the same hook in `OnCurrentPageChanged` or `CreateAppPageAsync`.
            _subFormAppPage.KeyGoToPageEvent(ShowPageIndex);
            Children.Add(_subFormAppPage);
            // Setting `CurrentPage` runs `ShowPage`. That method returns at its 500 ms delay, so
            // `LoadAdditionalPages` below subscribes `OnCurrentPageChanged` before the first
            // `CurrentPageChanged` is raised.
            CurrentPage = _subFormAppPage;
            _subFormAppPage.LoadContentAsync();
            // Both calls below are `async void` and run alongside each other. Neither is awaited,
            // and each logs its own exceptions.
            LoadAdditionalPages();

            InitStartup();
            CheckEvaluationStatus();
        }

        /// <summary>
        /// Runs the startup prompts in a fixed order: pending calculation upload, then the app
        /// update check, then the open counter and home-screen offer. Installing an update returns
        /// early, so the counter is not incremented on that open. Any exception is logged and ends
        /// the remaining steps.
        /// </summary>
        private async void InitStartup()
        {
            try
            {
                var pendingCalculations = await ServiceLocatorCore.AppCalculationsService.GetPendingCalculationsAsync(Context.App.Id);
                if (pendingCalculations.Any())
                {
                    var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Info, Strings.CalculationUploadPendingMessage, Strings.Yes, Strings.NotNow);
                    if (result == MessageDialogResult.Button1)
                    {
                        // Only the Yes button (`Button1`) uploads. "Not now" leaves the
                        // calculations pending, and the dialog returns on the next open.
                        await CurrentPage.UploadPendingCalculations();
                    }
                }

                // Check for an app update
                if (!Context.AppConfig.DisableAutoUpdateCheck && await CheckIfUpdateAvailableAsync())
                {
                    var install = true;
                    // With forced updates the dialog has only one button, and `install` stays true
                    // whatever it returns.
                    if (Context.AppConfig.ForceUpdates)
                    {
                        await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.UpdateAvailableTitle, string.Format(Strings.UpdateAvailableTextForced, Context.App.Name), Strings.UpdateAvailableInstall);
                    }
                    else
                    {
                        if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.UpdateAvailableTitle, string.Format(Strings.UpdateAvailableText, Context.App.Name), Strings.UpdateAvailableInstall, Strings.UpdateAvailableSkip) != MessageDialogResult.Button1)
                        {
                            install = false;
                        }
                    }
                    if (install)
                    {
                        // `UpdateApp` reopens the app. Returning here skips the counter and
                        // home-screen steps for this instance.
                        await UpdateApp();
                        return;
                    }
                }
                
                var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
                settings.OpenCounter++;
                await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(Context.App.Id, settings);
                
                // The offer appears only on the open where the counter equals the configured value
                // exactly, so it comes once. It is never made on iOS 14 or later, or when the
                // home-screen service is unsupported.
                if (!Context.AppConfig.DisableAutoAddToHomescreen 
                    && (Xamarin.Essentials.DeviceInfo.Platform != DevicePlatform.iOS || Xamarin.Essentials.DeviceInfo.Version.Major < 14)
                    && ServiceLocatorCore.HomeScreenService.IsSupported
                    && settings.OpenCounter == NorneDex.Native.Application.Constants.GlobalVars.AddToHomeScreenAfterOpens)
                {
                    if (await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.AddToHomeScreen, string.Format(Strings.AddToHomeScreenMessage, Context.App.Name), Strings.Yes, Strings.No) == MessageDialogResult.Button1)
                    {
                        await ServiceLocatorCore.HomeScreenService.RequestAddToHomeScreenAsync(Context.App);
                    }
                }

            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(ex);
            }
        }

        /// <summary>
        /// Fetches the evaluation status from the server and caches it in the app's settings. If
        /// the request fails, the previously cached status is read back instead. This lets the
        /// banner and popup still work offline when a status was stored before.
        /// </summary>
        private async void CheckEvaluationStatus()
        {
            try
            {
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    var data = await client.Apps[Context.App.Id].GetEvaluationStatusAsync(false);
                    var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
                    settings.EvaluationStatus = data;
                    await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(Context.App.Id, settings);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(ex);
            }
            
            var settingsLocal = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
            if(settingsLocal.EvaluationStatus != null)
            {
                ShowBanner(settingsLocal.EvaluationStatus);
                ShowEvaluationPopup(settingsLocal.EvaluationStatus);
            }
        }

        private void ShowBanner(AppEvaluationStatus evaluationStatus)
        {
            if(evaluationStatus == null) throw new ArgumentNullException(nameof(evaluationStatus));
            // The banner shows only for public apps whose status has `Free` branding. Any other
            // combination hides it again.
            ShouldShowBanner = Context.App.IsPublic() && evaluationStatus.Branding == Branding.Free;
        }        
        
        private async void ShowEvaluationPopup(AppEvaluationStatus evaluationStatus)
        {
            if(evaluationStatus == null) throw new ArgumentNullException(nameof(evaluationStatus));
            try
            {                
                // Non-evaluation apps get no popup. For evaluation apps, the popup waits for
                // `DataLoaded` and is then sent as a message with the server's delay and text.
                if(!evaluationStatus.IsEvaluation)
                    return;
                
                await DataLoaded;
                var popup = new EvaluationPopupViewModel(this, evaluationStatus.Delay, evaluationStatus.Message);
                ServiceLocatorCore.MessagingManager.Send(new ShowEvaluationPopupMessage(this, popup));
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(ex);
            }
        }

        /// <summary>
        /// Installs the newer version and reopens the app with the same parameters. On failure, an
        /// error dialog is shown and the current page stays open.
        /// </summary>
        public async Task UpdateApp()
        {
            using var pageActivity = _subFormAppPage.Activity.TrackActivity();
            try
            {
                // Clearing the change flag makes `CanLeaveAsync` return true at once. No
                // unsaved-changes prompt can then interrupt the page being replaced.
                _xlsManager.HasChanges = false;
                await ServiceLocatorCore.InstallationService.GetAppInstaller(Context.App.Id).UpdateAsync();
                ServiceLocator.NavigationService.ContentPop();
                await ServiceLocatorCore.InstallationService.OpenAppAsync(Context.App.Id, _appParameters, true);
            }
            catch (Exception ex)
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
                ServiceLocatorCore.TelemetryService.Log("UpdateApp", ex);
            }
        }

        /// <summary>
        /// Reports an update when the app version sequence differs from the server's. Otherwise it
        /// also compares spreadsheet versions, but only when both a local and a server version are
        /// known. Any exception, such as having no network, yields false so startup carries on
        /// without a prompt.
        /// </summary>
        private async Task<bool> CheckIfUpdateAvailableAsync()
        {
            try
            {
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    var localApp = Context.App;
                    var serverApp = await client.Resources[Context.App.Id].GetAsync<AppPublic>();
                    // `EnumerableEquals` compares the version element by element. Any differing
                    // component, in either direction, counts as an update.
                    if (!localApp.Version.EnumerableEquals(serverApp.Version))
                    {
                        return true;
                    }
                    var localSpreadsheetVersion = await ServiceLocatorCore.InstallationService.GetAppInstaller(Context.App.Id).GetSpreadsheetVersionAsync();
                    if (localSpreadsheetVersion != null)
                    {
                        var serverSpreadsheetVersion = await ServiceLocatorCore.DataProviderService.DownloadVersionAsync(Context.App.Id, Context.App.SpreadsheetUrl, false);
                        if (serverSpreadsheetVersion != null && localSpreadsheetVersion != serverSpreadsheetVersion)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log("CheckIfUpdateAvailableAsync", ex);
                return false;
            }
        }

        /// <summary>
        /// Creates view models for pages 1 onward without loading their content. Null page configs
        /// are skipped. A failure is logged, and the pages built before it are kept.
        /// </summary>
        public void LoadAdditionalPages()
        {
            if (PagesCount < 2)
            {
                // With fewer than two pages, this early return also skips subscribing
                // `OnCurrentPageChanged`. With a single page, the first page is loaded by the
                // constructor alone.
                return;
            }

            try
            {
                // start at page 1 because first one is _subFormAppPage
                for (int i = 1; i < PagesCount; i++)
                {
                    var pageConfig = Context.AppConfig.Pages.ElementAtOrDefault(i);
                    if(pageConfig == null) continue;
                    var subPageAppPageViewModel = new FormAppPageViewModel(Context, pageConfig, i, PagesCount, _xlsManager, _appParameters);
                    Children.Add(subPageAppPageViewModel);
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log("FormMainPageViewModel.LoadAdditionalPages", ex);
            }
            // Subscribing here, after all pages exist, means every later page switch triggers lazy
            // loading of the newly current page.
            CurrentPageChanged += this.OnCurrentPageChanged;
        }

        /// <summary>
        /// Builds a fresh, loaded page for sub-navigation instead of reusing one from `Children`.
        /// Each push in page-navigation mode therefore gets its own instance. `ElementAt` throws
        /// for an index outside the configured pages.
        /// </summary>
        private async Task<FormAppPageViewModel> CreateAppPageAsync(int pageIndex)
        {
            var pageConfig = Context.AppConfig.Pages.ElementAt(pageIndex);
            var page = new FormAppPageViewModel(Context, pageConfig, pageIndex, PagesCount, _xlsManager, _appParameters);
            page.KeyGoToPageEvent(ShowPageIndex);
            
            await page.LoadContentAsync();
            return page;
        }

        public void ShowPageIndex(int pageIndex)
        {
            // Indexes outside `Children` are ignored silently. For example, a key jump to page 5
            // in a three-page app does nothing.
            if (pageIndex >= 0 && pageIndex < Children.Count)
            {
                CurrentPage = Children[pageIndex];
            }
        }

        /// <summary>
        /// Finds the page targeted by a jump or filter action, loads it and applies a list filter
        /// if one was requested. It then shows the page either by pushing it or by making it
        /// current. Unknown action types and unmatched targets return without navigating.
        /// </summary>
        public async Task DispatchActionAsync(ActionBase action)
        {
            if(action == null) throw new ArgumentNullException(nameof(action));
            if (PagesCount == 0)
            {
                return;
            }
            
            // Drops the action if another dispatch is still running, including the 500 ms wait
            // after a push. This keeps rapid taps from stacking navigations.
            if (_navigationActivity.IsActive()) return;
            using var activity = _navigationActivity.TrackActivity();
            
            var pageIndex = FindPage(action);
            
            if (pageIndex == null)
                return;
            
            // For example, with page navigation on, a jump to page 2 pushes a new page instance. A
            // jump to page 0 uses `Children` and pops back to the root instead.
            var isSubNavigationEnabled = EnablePageNavigation && pageIndex.Value > 0;
            FormAppPageViewModel page;
            if (isSubNavigationEnabled)
            {
                page = await CreateAppPageAsync(pageIndex.Value);
            }
            else
            {
                page = Children.FirstOrDefault(x => x.PageIndex == pageIndex.Value);
                if(page == null)
                    return;
                await page.LoadContentAsync();
            }

            if (action is FilterListAction filterList)
            {
                // The list is looked up by `ListId` first, and by component name only when no
                // `ListId` is given. Wrapped elements are unwrapped to their view model so the
                // `IListViewModel` check can match.
                object content = null;
                if (filterList.ListId != null)
                    content = page.ExcelContent?.GetElements<IElement>().FirstOrDefault(x => x.Config.Id == filterList.ListId);
                else if (filterList.ComponentName != null)
                    content = page.ExcelContent?.GetElements<IElement>().FirstOrDefault(x => x.Config.ComponentName == filterList.ComponentName);
                if(content is ElementWrapper elementWrapper)
                    content = elementWrapper.ViewModel;
                if(content is IListViewModel list)
                    list.ApplyFilter(filterList);
            }
            
            if (isSubNavigationEnabled)
            {
                AppNavigation.Push(page);
                // Show animation in the middle to make both animations understandable
                await Task.Delay(500);
            }
            else
            {
                // In tab mode, this switches the visible page. In page-navigation mode, it reaches
                // only page 0, and `PopToRoot` drops any pages pushed earlier.
                CurrentPage = page;
                if (EnablePageNavigation)
                {
                    AppNavigation.PopToRoot();
                }
            }
        }
        
        /// <summary>
        /// Returns the index of the first configured page that contains the action's target, or
        /// null when no page matches or the action type is not handled.
        /// </summary>
        private int? FindPage(ActionBase action)
        {
            if(action == null) throw new ArgumentNullException(nameof(action));
            int? result = null;

            // Only the first non-null criterion is tested, in the order page Id, element Id,
            // component name. When all three are null, no page matches.
            bool checkPage(PageConfig page, string pageId, string elementId, string componentName)
            {
                if (pageId != null)
                    return page.Id == pageId;
                else if (elementId != null)
                    return page.Elements.Any(x => x.Id == elementId);
                else if(componentName != null)
                    return page.Elements.Any(x => x.ComponentName == componentName);
                return false;
            }
            
            for (int i = 0; i < Context.AppConfig.Pages.Count; i++)
            {
                var pageConfig = Context.AppConfig.Pages.ElementAtOrDefault(i);
                if (pageConfig == null)
                    continue;
                if (action is JumpToAction jumpTo)
                {
                    if (!checkPage(pageConfig, jumpTo.PageId, jumpTo.ElementId, jumpTo.ComponentName))
                        continue;
                }
                else if (action is FilterListAction filterList)
                {
                    // Filter actions have no page Id, so they match by the list's element Id or,
                    // failing that, its component name.
                    if (!checkPage(pageConfig, null, filterList.ListId, filterList.ComponentName))
                        continue;
                }
                else
                {
                    continue;
                }
                return i;
            }
            
            return result;
        }

        /// <summary>
        /// Shows a detail view over the page, first closing one that is already open. The view
        /// starts rotated 30 degrees and shifted one screen width to the right. It then turns and
        /// slides into place over 200 ms. The cast throws if the object is not a `View`.
        /// </summary>
        public async Task ShowDetailDialog(object dialog)
        {
            if (dialog == null) throw new ArgumentNullException(nameof(dialog));
            if (_detailDialogs.Any())
            {
                await HideDetailDialog(null);
            }
            
            var dialogView = (View)dialog;
            _detailDialogs.Add(dialogView);
            ServiceLocatorCore.MessagingManager.Send(new PopupDialogMessage(this, dialogView, false));
            try
            {
                dialogView.Rotation = 30;
                dialogView.TranslationX = ServiceLocatorCore.DeviceInfoService.ScreenWidth;
                dialogView.Opacity = 1;
                
                var rotateDetail = dialogView.RotateTo(0, 200, Easing.SinIn);
                var translateDetail = dialogView.TranslateTo(0, 0, 200, Easing.SinIn);
                await Task.WhenAll(rotateDetail, translateDetail);
                
                // The final values are set explicitly so the view ends in its resting position,
                // even if the animations stop early.
                dialogView.Rotation = 0;
                dialogView.TranslationX = 0;
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log("FormDatabaseContent ShowDetailData", ex);
            }
        }

        /// <summary>
        /// Closes the given dialog, or the most recently shown one when null. It rotates the view
        /// and moves its left edge to 500 over 200 ms, then sends the closing message and removes
        /// the view from the list. With no dialog open, it does nothing.
        /// </summary>
        public async Task HideDetailDialog(object dialog = null)
        {
            if (!_detailDialogs.Any())
            {
                return;
            }
            try 
            { 
                if (dialog == null)
                {
                    dialog = _detailDialogs.Last();
                }
                var dialogView = (View)dialog;

                //Move current container aside while rotating it
                var newLayout = dialogView.Bounds;
                newLayout.Left = 500;
                await Task.WhenAll(dialogView.RotateTo(30, 200, Easing.SinIn), dialogView.LayoutTo(newLayout, 200, Easing.SinIn));
                // The close message and the removal happen only after both animations finish. The
                // view remains counted as open until then.
                ServiceLocatorCore.MessagingManager.Send(new PopupDialogMessage(this, dialogView, true));
                _detailDialogs.Remove(dialogView);
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log("FormResultList CloseDetail", ex);
            }
        }

        /// <summary>
        /// Is called when someone selects a new tab in the ui or directly on ourself
        /// </summary>
        public async void OnCurrentPageChanged(object sender, EventArgs args)
        {
            try
            {
                var page = CurrentPage;
                if (page != null && !page.BLoaded)
                {
                    await page.LoadContentAsync();
                    try
                    {
                        page.KeyGoToPageEvent(ShowPageIndex);
                    }
                    catch (Exception e)
                    {
                        ServiceLocatorCore.TelemetryService.Log("FormMainPageViewModel OnCurrentPageChanged", e);
                    }
                }
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.Log("FormMainPageViewModel OnCurrentPageChanged", e);
            }
        }

        /// <inheritdoc/>
        protected override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            // The base menu entries are added first, and the current page then adds its own
            // entries to the same menu page.
            await base.PrepareFunctionMenuAsync(page);
            if (CurrentPage != null)
            {
                await CurrentPage.PrepareFunctionMenuAsync2(page);
            }
        }

        /// <summary>
        /// Back navigation is claimed only while a detail dialog is open. `NavigateBack` then
        /// closes the top dialog without awaiting the animation.
        /// </summary>
        public bool CanNavigateBack()
        {
            if (_detailDialogs.Any())
                return true;
            return false;
        }

        public void NavigateBack()
        {
            if (_detailDialogs.Any())
            {
                _ = HideDetailDialog();
                return;
            }
        }

        /// <summary>
        /// Leaving is allowed without a prompt when the workbook has no changes. Otherwise, the
        /// unsaved-changes question is asked only once per app. The answer is stored as
        /// `LoadLastUsedValues`, and later exits pass straight through. Dismissing the dialog
        /// (`Cancel`) is the only result that blocks leaving.
        /// </summary>
        public async Task<bool> CanLeaveAsync()
        {
            if (!_xlsManager.HasChanges)
                return true;
            
            var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
            if (!settings.SaveValuesPromptShown)
            {
                var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.UnsavedChangesTitle, Strings.UnsavedChangesMessage, Strings.Yes, Strings.No);
                if (result == MessageDialogResult.Cancel)
                    return false;
                settings.LoadLastUsedValues = result == MessageDialogResult.Button1;
                settings.SaveValuesPromptShown = true;
                await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(Context.App.Id, settings);
            }
            
            return true;
        }

        /// <summary>
        /// Runs on every change of `CurrentPage`. It keeps the page's `CanGoBack` in step with this
        /// view model, refreshes tab highlighting, waits 500 ms and then raises
        /// `CurrentPageChanged`.
        /// </summary>
        private async void ShowPage(FormAppPageViewModel page)
        {
            try
            {
                // Each call adds one more handler. A page keeps receiving `CanGoBack` updates
                // after it stops being current.
                PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == nameof(CanGoBack))
                        page.CanGoBack = CanGoBack;
                };
                page.CanGoBack = CanGoBack;
                    
                if(PageTabs != null)
                {
                    foreach (var pageTab in PageTabs)
                    {
                        pageTab.RefreshIsSelected();
                    }
                }
                    
                // Show animation in the middle to make both animations understandable
                await Task.Delay(500);
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(ex);
            }
        }

        #region File Upload
        
        public void AddFileUpload(ElementConfig element, FileReference file)
        {
            if (element == null) throw new ArgumentNullException(nameof(element));
            // Storing by key replaces any earlier pending file for the same element. A null file
            // throws before anything is stored.
            _pendingFiles[element] = file ?? throw new ArgumentNullException(nameof(file));
        }

        public void RemoveFileUpload(ElementConfig element)
        {
            if (element == null) throw new ArgumentNullException(nameof(element));
            _ = _pendingFiles.Remove(element);
            // Removing the element clears both its pending file and any finished upload result, so
            // it drops out of the export as well.
            _ = _uploadedFiles.Remove(element);
        }

        public FileReference GetFileUpload(ElementConfig element)
        {
            if (element == null) throw new ArgumentNullException(nameof(element));
            // Returns only files not yet uploaded. After a successful upload, this returns null
            // for that element.
            if(_pendingFiles.TryGetValue(element, out var file))
                return file;
            return null;
        }

        /// <summary>
        /// Sends every pending file while a progress popup with a cancel token is shown. Each
        /// successful upload moves its element from pending to uploaded. If an upload fails or is
        /// cancelled, the exception propagates, the remaining files stay pending, and the popup is
        /// still closed in `finally`.
        /// </summary>
        public async Task UploadPendingFilesAsync()
        {
            if(_pendingFiles.Count == 0)
                return;
            var cancellationTokenSource = new CancellationTokenSource();
            var popup = new ProgressPopupViewModel(Strings.UploadingFile, cancellationTokenSource);
            try
            {
                ServiceLocatorCore.MessagingManager.Send(new PopupMessage(this, popup, false));
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    // Iterates over a copy, because entries are removed from `_pendingFiles`
                    // inside the loop.
                    foreach (var kvp in _pendingFiles.ToList())
                    {
                        var element = kvp.Key;
                        var file = kvp.Value;
                        using (var fs = await file.OpenReadAsync())
                        {
                            var extension = Path.GetExtension(file.FileName);
                            var result = await client.TemporaryFiles.UploadAsync(fs, extension, x =>
                            {
                                // Progress callbacks are handed to the main thread before they set
                                // the popup value.
                                _ = ServiceLocatorCore.MainThreadService.RunOnMainThread(() => popup.Progress = x);
                            }, cancellationTokenSource.Token);
                            _uploadedFiles[element] = result;
                            _ = _pendingFiles.Remove(element);
                        }
                    }
                }
            }
            finally
            {
                ServiceLocatorCore.MessagingManager.Send(new PopupMessage(this, popup, true));
            }
        }

        #endregion

        #region Location

        /// <summary>
        /// Asynchronously gets a dictionary containing the exported values of the app and the uploaded files,
        /// followed by location data if requested and granted.
        /// </summary>
        public async Task<Dictionary<string, object>> GetValuesForExportAsync()
        {
            // The location is read first. When location is required and unavailable,
            // `LocationUnavailableException` ends the export before any values are built.
            var location = await GetLocationAsync();
            var values = new AppAdapter(Context.AppConfig, _xlsManager.Workbook).ExportValues();

            foreach (var item in _uploadedFiles)
                values[item.Key.Id] = item.Value;
            
            if (location != null)
            {
                // Both coordinates are added only when a position was obtained. Otherwise the
                // export has no location keys at all.
                values["_location.latitude"] = location?.Latitude;
                values["_location.longitude"] = location?.Longitude;
            }

            return values;
        }

        /// <summary>Asynchronously gets the location if the app's configuration allows or requires grabbing location data. Throws LocationUnavailableException if location is unavailable and location data is required.</summary>
        /// <returns>The device location, unless grabbing this data is disabled.</returns>
        private async Task<Position?> GetLocationAsync()
        {
            // Returns null for `None`, and also whenever location is optional but cannot be read.
            // It throws only for a required location. `AlwaysRequest` fails on any missing
            // position, with a message that depends on whether permission is granted.
            // `AllowSkipNonCritical` fails only when location services are available but
            // permission is denied.
            var locationRequirement = Context.AppConfig.UploadLocation;

            if (locationRequirement == LocationRequirement.None)
            {
                return null;
            }

            var userLocation = await ServiceLocatorCore.LocationService.GetUserLocationAsync();
            if (!userLocation.HasValue)
            {
                var userLocationAccessGranted = await ServiceLocatorCore.LocationService.LocationPermissionsGrantedAsync();

                if (locationRequirement == LocationRequirement.AlwaysRequest)
                {
                    throw new LocationUnavailableException(userLocationAccessGranted ? Strings.ErrorRetrievingLocation : Strings.AllowLocationInSettings);
                }

                var locationAvailable = await ServiceLocatorCore.LocationService.TestLocationAvailabilityAsync();

                // Example: under `AllowSkipNonCritical`, with services on and permission denied,
                // this throws and asks the user to allow location. With services off, it returns
                // null and the export proceeds without a position.
                if ((locationRequirement == LocationRequirement.AllowSkipNonCritical) && locationAvailable && !userLocationAccessGranted)
                    throw new LocationUnavailableException(Strings.AllowLocationInSettings);
            }

            return userLocation;
        }
        #endregion
    }
}
