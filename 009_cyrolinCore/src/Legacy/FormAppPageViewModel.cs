/*
 * Drives one page of a spreadsheet-backed form app. The constructor resolves the page's look by
 * taking each page setting first, then the app setting, then a theme default. It also wires a
 * refresh command and a workbook-changed subscription. LoadContentAsync runs once: it opens the
 * workbook, seeds it with the user's email, the launch parameter and any last-used values, and
 * records the initial values. It then builds the form content and sets up the function, action and
 * summary buttons. ProcessAction sends each configured action through an optional upload,
 * RunActionAsync and telemetry. Content updates that arrive while the page is hidden are deferred
 * until OnPageAppearing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.Enums;
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration;
using NorneDex.Native.Application.Constants;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Activity;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.FileSystem;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.App;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using NorneDex.Shared.DAL.Spreadsheets;
using cyrolin.Core;
using cyrolin.Core.Legacy;
using cyrolin.Core.Layouts;
using EmailMessage = NorneDex.Native.Domain.Email.EmailMessage;

namespace cyrolin.Core.Legacy
{
  /// <summary>
  /// Page view model whose shared Activity tracker marks the page busy during loading, uploads,
  /// webhooks, PDF export and home-screen requests.
  /// </summary>
  public class FormAppPageViewModel : PageViewModel, IApplicationPage
  {
    #region declarations

    /// <summary>
    /// Element type that function-menu entries pass to ProcessAction; it ends up as the ElementType
    /// of the tracked ActionTriggered event.
    /// </summary>
    private const string ContextMenuElement = "ContextMenu";

    // page state
    public bool BLoaded;
    /// <summary>
    /// Zero-based page position. Page 0, or page navigation being off, changes the title, header
    /// image and back icon choices made in this class.
    /// </summary>
    public int PageIndex;

    #region content
    /// <summary>
    /// Starts transparent, but the constructor always assigns a resolved colour and replaces
    /// transparent with white.
    /// </summary>
    private NorneDex.Shared.DAL.Configuration.ElementColor _backgroundColor = NorneDex.Shared.DAL.Configuration.ElementColor.Transparent;
    public NorneDex.Shared.DAL.Configuration.ElementColor BackgroundColor
    {
      get => _backgroundColor;
      set => SetProperty(ref _backgroundColor, value);
    }

    private ImageSource _backgroundImage;
    public ImageSource BackgroundImage
    {
      get => _backgroundImage;
      set => SetProperty(ref _backgroundImage, value);
    }

    /// <summary>
    /// Background image opacity, resolved in the constructor from page, then app normalized
    /// opacity, defaulting to fully opaque.
    /// </summary>
    private double _opacity = 1.0;
    public double Opacity
    {
      get => _opacity;
      set => SetProperty(ref _opacity, value);
    }

    private NorneDex.Shared.DAL.Configuration.ElementColor _titleBarBackgroundColor;
    public NorneDex.Shared.DAL.Configuration.ElementColor TitleBarBackgroundColor
    {
      get => _titleBarBackgroundColor;
      set => SetProperty(ref _titleBarBackgroundColor, value);
    }

    private NorneDex.Shared.DAL.Configuration.ElementColor _titleBarForegroundColor;
    public NorneDex.Shared.DAL.Configuration.ElementColor TitleBarForegroundColor
    {
      get => _titleBarForegroundColor;
      set => SetProperty(ref _titleBarForegroundColor, value);
    }

    private bool _titleBarFade;
    public bool TitleBarFade
    {
      get => _titleBarFade;
      set => SetProperty(ref _titleBarFade, value);
    }

    /// <summary>
    /// Stays transparent until LoadContentAsync assigns the resolved function button colour after
    /// content is built.
    /// </summary>
    private NorneDex.Shared.DAL.Configuration.ElementColor _functionButtonColor = NorneDex.Shared.DAL.Configuration.ElementColor.Transparent;
    public NorneDex.Shared.DAL.Configuration.ElementColor FunctionButtonColor
    {
      get => _functionButtonColor;
      set => SetProperty(ref _functionButtonColor, value);
    }

    private NorneDex.Shared.DAL.Configuration.ElementColor _actionButtonColor = NorneDex.Shared.DAL.Configuration.ElementColor.Transparent;
    public NorneDex.Shared.DAL.Configuration.ElementColor ActionButtonColor
    {
      get => _actionButtonColor;
      set => SetProperty(ref _actionButtonColor, value);
    }

    #region footer

    private ICommand _functionButtonCommand;
    public ICommand FunctionButtonCommand
    {
      get => _functionButtonCommand;
      set => SetProperty(ref _functionButtonCommand, value);
    }

    /// <summary>
    /// Turned on in LoadContentAsync even when loading failed, so the function menu stays
    /// reachable.
    /// </summary>
    private bool _isFunctionButtonVisible;
    public bool IsFunctionButtonVisible
    {
      get => _isFunctionButtonVisible;
      set => SetProperty(ref _isFunctionButtonVisible, value);
    }

    private ICommand _actionButtonCommand;
    public ICommand ActionButtonCommand
    {
      get => _actionButtonCommand;
      set => SetProperty(ref _actionButtonCommand, value);
    }

    private string _actionButtonIcon;

    public string ActionButtonIcon
    {
      get => _actionButtonIcon;
      set => SetProperty(ref _actionButtonIcon, value);
    }

    private string _actionButtonText;

    public string ActionButtonText
    {
      get => _actionButtonText;
      set => SetProperty(ref _actionButtonText, value);
    }

    /// <summary>
    /// False by default, which is what remains when resolving the action button throws inside
    /// LoadContentAsync.
    /// </summary>
    private bool _isActionButtonVisible;
    public bool IsActionButtonVisible
    {
      get => _isActionButtonVisible;
      set => SetProperty(ref _isActionButtonVisible, value);
    }

    #endregion

    #region header

    private ImageSource _headerImage;
    public ImageSource HeaderImage
    {
      get => _headerImage;
      set => SetProperty(ref _headerImage, value);
    }

    /// <summary>
    /// Zero when no header image is shown; otherwise pixels computed from the top area height
    /// setting in the constructor.
    /// </summary>
    private double _headerHeight;
    public double HeaderHeight
    {
      get => _headerHeight;
      set => SetProperty(ref _headerHeight, value);
    }

    private NorneDex.Shared.DAL.Configuration.ElementColor _headerBackgroundColor = NorneDex.Shared.DAL.Configuration.ElementColor.Transparent;
    public NorneDex.Shared.DAL.Configuration.ElementColor HeaderBackgroundColor
    {
      get => _headerBackgroundColor;
      set => SetProperty(ref _headerBackgroundColor, value);
    }

    /// <summary>
    /// Backing field for HeaderImageHorzAlign below.
    /// </summary>
    private NorneDex.Shared.DAL.Configuration.ElementAlignment _topAreaImageHorzAlign;
    private NorneDex.Shared.DAL.Configuration.Model.Elements.ImageAspect _headerImageMode;

    public NorneDex.Shared.DAL.Configuration.Model.Elements.ImageAspect HeaderImageMode
    {
      get => _headerImageMode;
      set => SetProperty(ref _headerImageMode, value);
    }

    /// <summary>
    /// Assigned only in the constructor, and only when a header image is present; otherwise it
    /// keeps the enum's default.
    /// </summary>
    public NorneDex.Shared.DAL.Configuration.ElementAlignment HeaderImageHorzAlign
    {
      get => _topAreaImageHorzAlign;
      private set => SetProperty(ref _topAreaImageHorzAlign, value);
    }

    #endregion

    private AppRootLayout _mainContent;

    public AppRootLayout MainContent
    {
      get => _mainContent;
      set => SetProperty(ref _mainContent, value);
    }

    /// <summary>
    /// Holds the FunctionSummaryButton when the summary width is positive; otherwise it stays null
    /// and no overlay is shown.
    /// </summary>
    private object _summaryOverlayContent;
    public object SummaryOverlayContent
    {
      get => _summaryOverlayContent;
      set => SetProperty(ref _summaryOverlayContent, value);
    }

    #endregion

    #region progress indicator

    /// <summary>
    /// True from the end of the constructor until LoadContentAsync has built the content.
    /// </summary>
    private bool _isLoading;
    public bool IsLoading
    {
      get => _isLoading;
      set => SetProperty(ref _isLoading, value);
    }

    /// <summary>
    /// True only while RefreshCommand is running; reset in a finally block so a failed update still
    /// clears it.
    /// </summary>
    private bool _isRefreshing;
    public bool IsRefreshing
    {
      get => _isRefreshing;
      set => SetProperty(ref _isRefreshing, value);
    }

    /// <summary>
    /// Non-null only after LoadContentAsync failed. When set, PrepareFunctionMenuAsync offers just
    /// the pending-upload, delete and legal entries.
    /// </summary>
    private string _errorText;
    public string ErrorText
    {
      get => _errorText;
      set => SetProperty(ref _errorText, value);
    }

    #endregion

    private CorePageContext _context;
    public CorePageContext Context => _context;

    #region summary data

    private string _summaryInfo;
    public string SummaryInfo
    {
      get => _summaryInfo;
      set => SetProperty(ref _summaryInfo, value);
    }

    #endregion

    /// <summary>
    /// Pull-to-refresh command created in the constructor; it updates the whole app through the app
    /// view model.
    /// </summary>
    public ICommand RefreshCommand { get; }

    #region fields

    /// <summary>
    /// May be null. LoadContentAsync then skips workbook loading and still builds the rest of the
    /// page.
    /// </summary>
    private readonly IXlsManager _xlsManager;
    private readonly AppParameters _parameters;

    /// <summary>
    /// Raw definitions string of the page XML, parsed by FunctionManager for the summary width and
    /// opacity parameters.
    /// </summary>
    private readonly string _fPageDefinitions;
    private readonly int _pageCount;

    private readonly IAccountService _accountService;

    /// <summary>
    /// Activity token held while the waiting animation is shown; ShowWaitingAnimation keeps at most
    /// one open and disposes it to hide.
    /// </summary>
    private IDisposable _currentActivity;

    /// <summary>
    /// Shared busy tracker. It is handed to the function menu page, where it disables the update
    /// command while any tracked work is running.
    /// </summary>
    public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

    /// <summary>
    /// Assigned only for the form and onlineform content types; for other content types it stays
    /// null.
    /// </summary>
    public IExcelContent ExcelContent { get; private set; }

    /// <summary>
    /// Same instance as ExcelContent, kept for PrepareFunctionMenuAsync, which casts it to
    /// IHasFunctionMenu to collect element-specific menu entries.
    /// </summary>
    private IExcelContent _tempContent;

    #region summary data

    /// <summary>
    /// Created in LoadContentAsync only when the summary width is positive; OnSummaryEvent updates
    /// its text and visibility afterwards.
    /// </summary>
    private FunctionSummaryButton _fSummaryBtn;

    #endregion

    #region events

    /// <summary>
    /// First delegate passed to KeyGoToPageEvent; later registrations are ignored while it is set.
    /// </summary>
    private EventMethodIntParameter _goToPageEvent;

    #endregion

    #endregion

    #endregion

    /// <summary>
    /// Only appContext and pageConfig are checked for null. The XLS manager and parameters may be
    /// null, and the base view model receives nulls.
    /// </summary>
    public FormAppPageViewModel(CoreAppContext appContext, PageConfig pageConfig, int pageIndex, int pageCount, IXlsManager aXlsManager,AppParameters parameters)
    : base(null,null)

    {
      if (appContext == null)
      {
        throw new ArgumentNullException(nameof(appContext));
      }

      if (pageConfig == null)
      {
        throw new ArgumentNullException(nameof(pageConfig));
      }

      // Built before any other setup because every later setting lookup goes through
      // Context.PageConfig and Context.AppConfig.
      _context = new CorePageContext(pageConfig, ViewModelReference.Create(this), appContext);

      PageIndex = pageIndex;
      _pageCount = pageCount;
      _xlsManager = aXlsManager;
      _parameters = parameters;

      _accountService = ServiceLocatorCore.AccountService;

      // Links the shared recalculation and share-link download trackers to this page's Activity,
      // alongside the page's own tracked work.
      Activity.AddActivityTracker(ServiceLocatorCore.ActivityTrackerManager.RecalcSheet);
      Activity.AddActivityTracker(ServiceLocatorCore.ActivityTrackerManager.DownloadShareLink);

      _fPageDefinitions = Context.PageConfig.Xml.Definitions;

      double dPageOpacity;

      // show app name in titlebar instead of caption choosen in cloud by user
      if (Context.AppConfig.ShowAppNameInTitleBar ?? true)
      {
        // Later pages of a navigable app show their own caption; the first page, or any page when
        // navigation is off, shows the app name. Example: PageIndex 2 with navigation enabled
        // shows the page caption.
        if ((Context.AppViewModel.EnablePageNavigation && (PageIndex > 0)))
        {
          Title = Context.PageConfig.Caption;
        }
        else
        {
          Title = Context.App.Name;
        }
      }

      // Page header opacity wins over the app's, falling back to 1.0. It scales only the title bar
      // background alpha: 0.5 halves whatever alpha the resolved colour had.
      dPageOpacity = (Context.PageConfig.HeaderOpacityNormalized ?? Context.AppConfig.HeaderOpacityNormalized ?? 1.0);

      TitleBarBackgroundColor = (Context.PageConfig.HeaderColor ?? Context.AppConfig.HeaderColor ?? GlobalTheme.MainHeaderBackgroundColor)
        .MultiplyAlpha(dPageOpacity);

      // Caption colour and fade follow the same page, then app, then default order as the title
      // bar background.
      TitleBarForegroundColor = Context.PageConfig.HeaderCaptionColor ?? Context.AppConfig.HeaderCaptionColor ?? GlobalTheme.MainHeaderTextColor;
      TitleBarFade = Context.PageConfig.HeaderFade ?? Context.AppConfig.HeaderFade ?? false;

      BackgroundColor = (Context.PageConfig.BackgroundColor ?? Context.AppConfig.BackgroundColor ?? NorneDex.Shared.DAL.Configuration.ElementColor.White);

      // A background that resolves to transparent, whether configured or not, is rendered white
      // instead.
      if (BackgroundColor == NorneDex.Shared.DAL.Configuration.ElementColor.Transparent)
      {
        BackgroundColor = NorneDex.Shared.DAL.Configuration.ElementColor.White;
      }

      // The page image overrides the app image. The as-cast yields null when the resolver returns
      // anything other than an ImageSource.
      BackgroundImage = ServiceLocatorCore.ResourceFilesService.ResolveImage(Context.App.Id, Context.PageConfig.BackgroundImage ?? Context.AppConfig.BackgroundImage) as ImageSource;
      Opacity = (Context.PageConfig.BackgroundOpacityNormalized ?? Context.AppConfig.BackgroundOpacityNormalized ?? 1.0);

      // if we have topareaonfirstpageonly parameter, only show fist page has header
      HeaderImage = ((PageIndex == 0) || Context.AppConfig.TopAreaOnFirstPageOnly.GetValueOrDefault() == false)
        ? ServiceLocatorCore.ResourceFilesService.ResolveImage(Context.App.Id, Context.PageConfig.TopAreaImage ?? Context.AppConfig.TopAreaImage) as ImageSource
        : null;
      // Height, colour, alignment and image mode are resolved only when a header image will
      // actually be shown.
      if (HeaderImage != null)
      {
        // Default header height is 60 pixels when neither page nor app defines one.
        var topAreaHeight = Context.PageConfig.TopAreaHeight ?? Context.AppConfig.TopAreaHeight ?? new ElementLength(60, NorneDex.Shared.DAL.Configuration.ElementUnitType.Pixel);

        switch (topAreaHeight.Type)
        {
          case NorneDex.Shared.DAL.Configuration.ElementUnitType.Pixel:
            HeaderHeight = topAreaHeight.Value;
            break;
          case NorneDex.Shared.DAL.Configuration.ElementUnitType.Percent:
            // A percentage is taken of the current screen height: 25 percent on an 800 high screen
            // gives 200.
            HeaderHeight = topAreaHeight.Value / 100.0 * GlobalVars.ScreenHeight;
            break;
          default:
            // Any other unit type makes the constructor throw, so the page cannot be created with
            // such a setting.
            throw new Exception("Only pixel and percent values are supported for definition topareaheight.");
        }
        HeaderBackgroundColor = Context.PageConfig.TopAreaBackgroundColor ?? Context.AppConfig.TopAreaBackgroundColor ?? NorneDex.Shared.DAL.Configuration.ElementColor.Transparent;
        HeaderImageHorzAlign = Context.PageConfig.TopAreaImageHorzAlign ?? Context.AppConfig.TopAreaImageHorzAlign ?? NorneDex.Shared.DAL.Configuration.ElementAlignment.Center;
        HeaderImageMode = Context.PageConfig.TopAreaImageMode ?? Context.AppConfig.TopAreaImageMode ?? NorneDex.Shared.DAL.Configuration.Model.Elements.ImageAspect.AspectFill;
      }
      else
      {
        // Without a header image only the height is reset; colour, alignment and mode keep their
        // field defaults.
        HeaderHeight = 0;
      }

      // The loading indicator is on from construction; LoadContentAsync turns it off once the
      // content exists.
      IsLoading = true;

      // UpdateApp runs through the app view model. The finally block guarantees the refresh
      // spinner stops even if the update throws.
      RefreshCommand = new AsyncCommand(async () =>
      {
        try
        {
          IsRefreshing = true;
          await Context.AppViewModel.UpdateApp();
          await Task.Yield();
        }
        finally
        {
          IsRefreshing = false;
        }
      });

      // Workbook changes raised for other apps are ignored. UpdateContent is not awaited, and it
      // defers the work while this page is hidden.
      ServiceLocatorCore.MessagingManager.Subscribe<WorkbookChangedMessage>(this, (m) =>
      {
        if (m.App == Context.AppViewModel)
        {
          UpdateContent(m.CancellationToken);
        }
      });
    }

    /// <summary>
    /// measure real content, cells rendered
    /// </summary>
    /// <returns></returns>
    public async Task<string> LoadContentAsync()
    {
      // Returns the marker strings "alredyloaded" or "loaded" instead of signalling through
      // exceptions; load failures are reported through ErrorText.
      if (BLoaded)
      {
        return "alredyloaded";
      }

      BLoaded = true;

      // show waiting only once
      if ((_xlsManager != null) && (!_xlsManager.FFileLoaded))
      {
        // The workbook is opened only once per manager, and only when one exists. The half-second
        // delay precedes any installer or workbook work.
        await Task.Delay(500);

        try
        {
          // A soft-locked device raises an exception straight into the catch below, which then
          // shows the soft-lock message when one is set.
          if (ServiceLocatorCore.SettingsService.SoftLocked)
            throw new Exception("Device soft locked");

          var installer = ServiceLocatorCore.InstallationService.GetAppInstaller(Context.App.Id);
          // The installer returns the whole spreadsheet file as a byte buffer, which is opened
          // through an in-memory stream.
          var fileContentBuffer = await installer.LoadContentAsync(_parameters);

          using (var ms = new MemoryStream(fileContentBuffer))
          {
            var res = await _xlsManager.OpenFromStreamAsync(ms);
            // The manager reports a failed open through the string "error" rather than an
            // exception; it is turned into one here so the catch handles it.
            if (res == "error")
            {
              throw new Exception("Error at downloading xls file");
            }

            // update and recalculate xls to show current values
            var workbook = _xlsManager.Workbook;
            // The adapter maps the app configuration's fields onto workbook cells and is reused
            // for email import, value export and last-used values.
            var adapter = new AppAdapter(Context.AppConfig, workbook);

            // user email
            Account account = await _accountService.GetCurrentAccountAsync();
            // The email is null when no account is signed in. The return value says whether the
            // workbook changed, which forces a recalculation below.
            bool modifiedByUpdate = adapter.ImportUserEmail(account?.Email.Value);

            // user param
            var paramCellStr = Context.AppConfig.ParamCell;
            // The launch parameter is written into the configured cell, or null when the page was
            // opened without parameters.
            if (paramCellStr != null)
            {
              var sheetCell = workbook.ParseCell(paramCellStr);
              workbook.SetCellValue(sheetCell, _parameters?.Value);
            }

            // Recalculation happens only when something may have changed the inputs: auto-recalc
            // is on, the email import modified cells, or a parameter cell exists.
            if (Context.AppConfig.AutoRecalc || modifiedByUpdate || paramCellStr != null)
            {
              await _xlsManager.RecalcAsync(default(CancellationToken));
            }

            // Captured before last-used values are imported, so ResetAction and
            // ClearValuesAfterUpload restore this seeded state rather than the user's previous
            // entries.
            Context.AppViewModel.InitialValues = adapter.ExportValues();

            // load last inserted values from current app user
            if (Context.AppConfig.GetInputFields().Any())
            {
              // Only apps with input fields look up settings. LoadLastUsedValues must be exactly
              // true, and a null or empty value list skips the import and its extra recalculation.
              var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
              if (settings.LoadLastUsedValues == true && (settings.LastUsedValues?.Any() ?? false))
              {
                adapter.ImportValues(settings.LastUsedValues);
                await _xlsManager.RecalcAsync(default(CancellationToken));
              }
            }

            // A numeric start page cell jumps to that page index, truncated by the cast: 2.7 opens
            // page 2. A non-numeric value leaves the current page.
            var startPageCell = Context.AppConfig.StartPageCell;
            if (startPageCell != null)
            {
              var cell = workbook.ParseCell(startPageCell);
              var value = workbook.TryConvertToDouble(workbook.GetCellValue(cell));
              if (value != null)
              {
                Context.AppViewModel.ShowPageIndex((int)value.Value);
              }
            }
          }
        }
        catch (Exception exception)
        {
          // Every load failure is logged and tracked with app info, then loading continues so the
          // page still gets buttons and an error message.
          ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "FormAppPageViewModel LoadContent", exception);

          var dict = TelemetryUtil.GetAppInfo(Context.App, "FormAppPageViewModel.LoadContent");
          ServiceLocatorCore.TelemetryService.TrackError(exception, dict);

          // handle softlocked resource
          ErrorText = ServiceLocatorCore.SettingsService.SoftLocked && !string.IsNullOrEmpty(ServiceLocatorCore.SettingsService.SoftLockedMessage)
            ? ServiceLocatorCore.SettingsService.SoftLockedMessage
            : Strings.ErrorUnableToLoadApp;
        }
      } // _xlsManager.FFileLoaded

      // hide loading indicator if we have any content ourselfs or if error is shown
      ShowWaitingAnimation(false);

      // Content is built only for form and onlineform apps; other content types leave ExcelContent
      // and MainContent unset.
      switch (Context.AppConfig.ContentType)
      {
        case "form":
        case "onlineform":
          ExcelContent = new FormExcelContent(Context, _xlsManager);
          // The summary handler is attached before loading so summary text produced while the
          // elements build already reaches OnSummaryEvent.
          ExcelContent.SetSummaryEvent(new EventMethodStringParameter(OnSummaryEvent));
          // The cast throws if the loaded content is not an AppRootLayout.
          MainContent = (AppRootLayout)(await ExcelContent.LoadContentAsync());
          _tempContent = ExcelContent;
          break;
      }

      // wait some frames to show ui. Otherwise maybe no ui refresh is triggered because of animation
      await Task.Delay(100);

      // Cleared here so the UI can show content before the buttons are configured; it is set to
      // false again at the end.
      IsLoading = false;

      ((TaskCompletionSource<object>)Context.AppViewModel.DataLoadedTcs).TrySetResult(null);

      // help buttons

      FunctionButtonColor = Context.PageConfig.FunctionButtonColor ?? Context.AppConfig.FunctionButtonColor ?? GlobalVars.EffectColor;
      // The function button opens the function menu without passing a page.
      FunctionButtonCommand = new AsyncCommand((() =>
      {
        ServiceLocator.NavigationService.ShowFunctionMenu(null);
        return Task.CompletedTask;
      }));
      IsFunctionButtonVisible = true;

      try
      {
        // The page's type wins over the app's; when both are unset the enum's default value is
        // used.
        var actionButtonType = Context.PageConfig.ActionButtonType ?? Context.AppConfig.ActionButtonType.GetValueOrDefault();

        // DisableActionButton on the page overrides any configured or automatic type and hides the
        // button.
        if (Context.PageConfig.DisableActionButton)
        {
          actionButtonType = ActionButtonType.None;
        }

        // Automatic is resolved in order: data entry when pushing is allowed and lists exist,
        // calculation upload when allowed with input fields, sharing for public non-prototype
        // apps. If none match it stays Automatic and falls to the hidden default.
        if (actionButtonType == ActionButtonType.Automatic)
        {
          if (Context.AppConfig.AllowPushToServer && Context.AppConfig.GetLists().Any())
          {
            actionButtonType = ActionButtonType.AddDatastoreEntry;
          }
          else if (Context.AppConfig.AllowUploadCalculations && Context.AppConfig.GetInputFields().Any())
          {
            actionButtonType = ActionButtonType.UploadCalculation;
          }
          else if (!Context.App.IsPrivate && !Context.App.IsPrototype)
          {
            actionButtonType = ActionButtonType.ShareApp;
          }
        }

        // Sharing gets a grey default colour; every other type falls back to the function button
        // colour.
        if (actionButtonType == ActionButtonType.ShareApp)
        {
          ActionButtonColor = Context.PageConfig.ActionButtonColor ?? Context.AppConfig.ActionButtonColor ?? NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#AAAAAA");
        }
        else
        {
          ActionButtonColor = Context.PageConfig.ActionButtonColor ?? Context.AppConfig.ActionButtonColor ?? FunctionButtonColor;
        }

        switch (actionButtonType)
        {
          case ActionButtonType.AddDatastoreEntry:
            // First throws when the content has no list; the catch below then logs it and the
            // button stays hidden.
            var firstList = ExcelContent.GetElements<IListViewModel>().First();
            ActionButtonCommand = new AsyncCommand(() => firstList.ShowAddDialogAsync());
            ActionButtonIcon = "\uE615";
            ActionButtonText = null;
            IsActionButtonVisible = true;
            break;

          case ActionButtonType.BackToStartup:
            ActionButtonCommand = new AsyncCommand(() =>
            {
              // Null-conditional: nothing happens when no back manager is set.
              CanGoBackManager?.PopToRoot();
              return Task.CompletedTask;
            });
            ActionButtonIcon = "\uE608";
            ActionButtonText = null;
            IsActionButtonVisible = true;
            break;

          case ActionButtonType.UploadCalculation:
            // Runs as a primary upload, so the user sees the result dialog and the optional value
            // clearing.
            ActionButtonCommand = new AsyncCommand(() => UploadCalculationAsync());
            ActionButtonIcon = null;
            ActionButtonText = Strings.CalculationUploadActionButton;
            IsActionButtonVisible = true;
            break;

          case ActionButtonType.ShareApp:
            ActionButtonCommand = new AsyncCommand(ShareAsync);
            ActionButtonIcon = "\uE754";
            ActionButtonText = null;
            IsActionButtonVisible = true;
            break;

          default:
            ActionButtonCommand = null;
            ActionButtonIcon = null;
            ActionButtonText = null;
            IsActionButtonVisible = false;
            break;
        }
      }
      catch (Exception exception)
      {
        // Failures are only logged; already assigned colours stay and the button keeps whatever
        // visibility it had.
        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "ActionButton", exception);
      }

      // Summary width comes from the page definitions, default 140; zero or negative disables the
      // summary overlay entirely.
      double dSummaryBarHeight = FunctionManager.GetParameterValueHeight(_fPageDefinitions, "summarywidth", 140, GlobalVars.ScreenHeight);
      if (dSummaryBarHeight > 0)
      {
        // The width is scaled the same way font sizes are for the current display.
        dSummaryBarHeight = ServiceLocatorCore.DisplayMetricsService.ScaleFontSize(dSummaryBarHeight);

        _fSummaryBtn = new FunctionSummaryButton()
        {
          BackgroundColor = Context.PageConfig.SummaryBackgroundColor?.ToColor() ?? Color.FromHex("#33383E"),
          TextColor = Color.White,
          WidthRequest = dSummaryBarHeight
        };

        // Opacity is given on a 0 to 10 scale, default 7, giving 0.7. Zero or negative leaves the
        // button's own opacity.
        double dPageSummaryOpacity = FunctionManager.GetParameterValueDouble(_fPageDefinitions, "summaryopacity", 7.0);
        if (dPageSummaryOpacity > 0)
        {
          _fSummaryBtn.Opacity = (dPageSummaryOpacity / 10.0);
        }

        // Uses summary text that OnSummaryEvent may already have stored during content loading;
        // the button stays hidden while there is none.
        _fSummaryBtn.SetButtonText(SummaryInfo);
        _fSummaryBtn.IsVisible = SummaryInfo != null;
        _fSummaryBtn.PlayIntroAnimation(500);

        SummaryOverlayContent = _fSummaryBtn;
      }

      IsLoading = false;

      BLoaded = true;

      return "loaded";
    }

    /// <summary>
    /// Keeps only the first delegate; later calls do not replace it while one is stored.
    /// </summary>
    public virtual void KeyGoToPageEvent(EventMethodIntParameter D)
    {
      try
      {
        if (_goToPageEvent == null)
        {
          _goToPageEvent = D;
        }
      }
      catch (Exception E)
      {
        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "KeyGoToPageEvent", E);
      }
    }

    public void OnSummaryEvent(string aSummary)
    {
      // The text is stored even before the button exists, so LoadContentAsync can apply it when it
      // creates the button.
      SummaryInfo = aSummary;
      if (_fSummaryBtn != null)
      {
        _fSummaryBtn.SetButtonText(aSummary);
        // A null summary hides the button instead of showing empty text.
        _fSummaryBtn.IsVisible = aSummary != null;
      }
    }

    /// <summary>
    /// Public entry to the protected menu builder below, so code outside the class hierarchy can
    /// fill a function menu page.
    /// </summary>
    public Task PrepareFunctionMenuAsync2(DefaultFunctionPageViewModel page) => PrepareFunctionMenuAsync(page);

    public IReadOnlyCollection<string> GetShareEmails()
    {
      var emails = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
      try
      {
        var firstList = ExcelContent?.GetElements<IListViewModel>().FirstOrDefault();
        if (firstList != null)
        {
          var emailColumn = firstList.ListColumns.FirstOrDefault(x => x.AdapterIndex.HasValue && x.Type == ColumnType.Email);
          if (emailColumn != null)
          {
            foreach (int row in firstList.ListAdapter.EnumerateVisibleRows())
            {
              var cell = firstList.ListAdapter.GetCell(row, emailColumn.AdapterIndex.Value);
              // Non-string cell values become null and, like blank text, are skipped.
              var email = _xlsManager.Workbook.GetCellValue(cell) as string;
              if (!string.IsNullOrWhiteSpace(email))
              {
                emails.Add(email);
              }
            }
          }
        }
      }
      catch (Exception exception)
      {
        // Errors are logged and whatever was collected before the failure is returned.
        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to load app contacts", exception);
      }

      return emails;
    }

    /// <summary>
    /// The page is marked busy for the whole upload. Success and failure each end in a message
    /// dialog, and failures are also tracked with app info.
    /// </summary>
    public async Task UploadPendingCalculations()
    {
      using (Activity.TrackActivity())
      {
        try
        {
          await ServiceLocatorCore.AppCalculationsService.UploadPendingCalculationsAsync(Context.App.Id);
          await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Info, Strings.CalculationUploadMessageSuccess);
        }
        catch (Exception exception)
        {
          ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to upload pending data", exception);
          var dict = TelemetryUtil.GetAppInfo(Context.App, "FormAppPage.UploadPendingCalculations");
          ServiceLocatorCore.TelemetryService.TrackError(exception, dict);
          await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, Strings.CalculationUploadPendingError);
        }
      }
    }

    /// <summary>
    /// Entries are added in display order. The share, content, export, calculation, pin, favorite,
    /// history, comment and creator entries appear only when loading produced no error.
    /// </summary>
    protected override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
    {
      page.Title = Context.App.Name;
      // Uses the update time, else the creation time, in the current culture's short date pattern;
      // with neither set, null is formatted in.
      page.LastUpdateInfo = String.Format(Strings.DynamicDashboardLastUpdated, (Context.App.UpdatedAt ?? Context.App.CreatedAt)?.LocalDateTime.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));

      // allow events of this action to cancel updating
      page.Activity = Activity;
      // The update command can run only while Activity is not busy, and the menu is hidden once
      // the update finishes.
      page.CheckUpdateCommand = new AsyncCommand(async () =>
      {
        await Context.AppViewModel.UpdateApp();
        ServiceLocator.NavigationService.HideMenu(false);
      }, () => !Activity.IsBusy, Activity);

      // Read once up front; it is used only for the creator check near the end.
      Account account = await _accountService.GetCurrentAccountAsync();

      // pending calculations
      {
        var pendingCalculations = await ServiceLocatorCore.AppCalculationsService.GetPendingCalculationsAsync(Context.App.Id);
        // The pending-upload entry is flagged as a warning and is shown even when loading failed.
        if (pendingCalculations.Any())
        {
          page.Items.Add(new DefaultFunctionActionViewModel(Strings.CalculationUploadPending, "\uE76D", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#8DC146"), async () =>
          {
            await UploadPendingCalculations();
          })
          {
            HasWarning = true
          });
        }
      }

      // The remaining feature entries need successfully loaded content, so they are skipped while
      // an error is shown.
      if (ErrorText == null)
      {
        // share app
        if (await ServiceLocator.ResourceSharingService.CanShareResourceAsync(Context.App))
        {
          page.Items.Add(ServiceLocator.ResourceSharingService.CreateShareMenuButton(Context.App, ResourceType.App, this));
        }

        // Only the first list is considered for analysis, data entry and change history.
        var firstList = ExcelContent?.GetElements<IListViewModel>().FirstOrDefault();

        // show dynamic dashboards for all lists with drilldowns
        if (firstList != null && firstList.DrilldownManager.HasDrilldownColumns)
        {
          // The dashboard factory runs only when the entry is opened, using the list's current
          // adapter, drilldown manager and workbook.
          page.Items.Add(new SubMenuFunctionActionViewModel(Strings.ListAnalysis, "\uE901", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () =>
          {
            return ServiceLocator.DynamicDashboardFactory.CreateDynamicDashboard(firstList.ColumnConfig, firstList.Definitions,
              firstList.ListAdapter, firstList.DrilldownManager, _xlsManager.Workbook, Context.App, firstList.GridColumns);
          }));
        }

        // The cast throws if the content does not implement IHasFunctionMenu.
        if (_tempContent != null)
        {
          // ask element for potential functions
          await ((IHasFunctionMenu)_tempContent).PrepareFunctionMenuAsync(page);
        }

        // no export for html elements
        if (Context.AppConfig.ContentType != "html")
        {
          // PDF export is offered only when a print sheet is configured at page or app level.
          if ((Context.PageConfig.PrintSheet ?? Context.AppConfig.PrintSheet) != null)
          {
            page.Items.Add(new DefaultFunctionActionViewModel(Strings.ExportPdf, "\uE922", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#8DC146"), () =>
            {
              ProcessAction(new PrintAction(), ContextMenuElement);
            }));
          }
        }

        // datastore interface
        if (Context.AppConfig.AllowPushToServer && firstList != null)
        {
          // Only the app-level colour is consulted here, without the page override used by the
          // footer button.
          var color = Context.AppConfig.FunctionButtonColor ?? GlobalVars.EffectColor;

          page.Items.Add(new DefaultFunctionActionViewModel(Strings.Add, "\uF067", color, async () =>
          {
            await firstList.ShowAddDialogAsync();
          }));
        }

        // calcs
        if (Context.AppConfig.AllowStoreCalculations && Context.AppConfig.GetInputFields().Any())
        {
          // Save and load need both permission to store calculations and at least one input field.
          page.Items.Add(new SubMenuFunctionActionViewModel(Strings.SaveCalculation, "\uE90E", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () => CreateSaveMenu()));
          page.Items.Add(new SubMenuFunctionActionViewModel(Strings.LoadCalculation, "\uE90C", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () => CreateLoadMenu()));
        }

        // reset cals
        if (Context.AppConfig.GetInputFields().Any())
        {
          // The last argument is true when last-used values are not loaded; toggling it calls
          // OnAlwaysResetValuesChanged to store the inverse.
          var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
          page.Items.Add(new FunctionActionItemWithSecondaryActionViewModel(Strings.ResetValues, "\uE90D", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () =>
          {
            ProcessAction(new ResetAction(), ContextMenuElement);
          }, OnAlwaysResetValuesChanged, settings.LoadLastUsedValues != true));
        }

        // start menu tile
        if (ServiceLocatorCore.TileService.IsSupported)
        {
          // The label depends on whether a tile exists when the menu is built, not when the entry
          // is tapped.
          if (ServiceLocatorCore.TileService.TileExists(Context.App))
          {
            page.Items.Add(new DefaultFunctionActionViewModel(Strings.StartMenuUnpin, "\uE6F5", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#0CADE9"),
              async () =>
              {
                await ServiceLocatorCore.TileService.DeleteTileAsync(Context.App);
              }));
          }
          else
          {
            page.Items.Add(new DefaultFunctionActionViewModel(Strings.StartMenuPin, "\uE6F5", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#0CADE9"),
              async () =>
              {
                await ServiceLocatorCore.TileService.CreateTileAsync(Context.App);
              }));
          }
        }

        // siri shortcut
        if (ServiceLocatorCore.HomeScreenService.IsSupported)
        {
          // The generic label is kept on every platform except iOS 14 and later.
          string homeScreenEntry = Strings.AddToHomeScreen;

          // iOS 14 allows changes of the current shortcut
          if ((DeviceInfo.Platform == DevicePlatform.iOS) && (DeviceInfo.Version.Major >= 14))
          {
            // On iOS 14 and later the label reflects whether the app is already on the home
            // screen.
            homeScreenEntry = await ServiceLocatorCore.HomeScreenService.IsAddedToHomeScreenAsync(Context.App)
              ? Strings.SiriShortcutEdit
              : Strings.SiriShortcutAdd;
          }

          page.Items.Add(new DefaultFunctionActionViewModel(homeScreenEntry, "\uE90B", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#0CADE9"),
            async () =>
            {
              // The page is marked busy while the system add-to-home-screen request runs.
              using (Activity.TrackActivity())
              {
                await ServiceLocatorCore.HomeScreenService.RequestAddToHomeScreenAsync(Context.App);
              }
            }));
        }

        // favorite
        if (await ServiceLocatorCore.ProfileManager.IsFavoriteAsync(Context.App.Id))
        {
          // Favorite and unfavorite entries run through ProcessAction, so they are also tracked as
          // actions.
          page.Items.Add(new DefaultFunctionActionViewModel(Strings.RemoveFromFavorites, "\uE61B", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#0CADE9"),
            () =>
            {
              ProcessAction(new RemoveFavoriteAction(), ContextMenuElement);
            }));
        }
        else
        {
          page.Items.Add(new DefaultFunctionActionViewModel(Strings.AddToFavorites, "\uE61D", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#0CADE9"),
            () =>
            {
              ProcessAction(new AddFavoriteAction(), ContextMenuElement);
            }));
        }

        // change history
        if (Context.AppConfig.AllowPushToServer && firstList != null)
        {
          // Uses the adapter index of the first list column that has one, plus one: index 0 gives
          // column 1. With no such column no history entry is added.
          var column = firstList.ListColumns.FirstOrDefault(x => x.AdapterIndex.HasValue)?.AdapterIndex + 1;
          if (column.HasValue)
          {
            page.Items.Add(new SubMenuFunctionActionViewModel(Strings.ChangeHistory, "\uE729", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () =>
            {
              return new ChangeHistoryFunctionPageViewModel(Context.App.Id, column.Value);
            }));
          }
        }

        // comments
        if (Context.AppConfig.AllowComments)
        {
          page.Items.Add(new SubMenuFunctionActionViewModel(Strings.Comments, "\uE909", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () =>
          {
            // show comments dialog
            return new CommentsFunctionPageViewModel(Context.App.Id);
          }));
        }

        // export data, creator only
        if (account != null)
        {
          // Data export is offered only when the signed-in account's id, as a string, equals the
          // app's creator id.
          if (account.Id.ToString() == Context.App.CreatorId)
          {
            page.Items.Add(new DefaultFunctionActionViewModel(Strings.ExportData, "\uE90A", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#CD7015"),
              () =>
              {
                ProcessAction(new ExportAction(), ContextMenuElement);
              }));
          }
        }
      }

      // remove item
      page.Items.Add(new DefaultFunctionActionViewModel(Strings.DeleteApp, "\uE63A", NorneDex.Shared.DAL.Configuration.ElementColor.FromHex("#FF937B"),
        async () =>
        {
          // MessageDialogResult.One stands for the first button, Yes. The page is popped before
          // the installation is deleted.
          var result = await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.DeleteApp,
            string.Format(Strings.DeleteAppXConfirmation, Context.App.Name), Strings.Yes, Strings.No);
          if (result == MessageDialogResult.One)
          {
            ServiceLocator.NavigationService.ContentPop();
            // The cast throws if the installer is not an Installer for AppInstallation and
            // AppPublic.
            await ((Installer<AppInstallation, AppPublic>)ServiceLocatorCore.InstallationService.GetAppInstaller(Context.App.Id)).DeleteAsync();
          }
        }));

      // Legal information is offered whenever a terms-of-use URL exists, even if loading failed.
      if (!string.IsNullOrEmpty(Context.App.TermsOfUseUrl))
      {
        page.Items.Add(new SubMenuFunctionActionViewModel(Strings.ImprintAndLegalInformation, "\uE921", NorneDex.Shared.DAL.Configuration.ElementColor.Red, () =>
        {
          return new LegalInformationFunctionMenuPageViewModel(Context.App.Id);
        }));
      }
    }

    /// <summary>
    /// The &amp;&amp; binds tighter than ||: the base icon is used for later pages of navigable
    /// apps or when back is impossible. Otherwise, for example on page 0 with a back stack, the
    /// custom glyph is shown.
    /// </summary>
    protected override void UpdateBackIcon()
    {
      if (Context.AppViewModel.EnablePageNavigation && PageIndex > 0 || CanGoBack == false)
      {
        base.UpdateBackIcon();
      }
      else
      {
        BackIcon = "\uE75E";
      }
    }

    /// <summary>
    /// Calls are idempotent: showing twice keeps one token and hiding twice does nothing.
    /// </summary>
    private void ShowWaitingAnimation(bool show)
    {
      if (show)
      {
        if (_currentActivity != null)
        {
          // already showing
          return;
        }

        _currentActivity = Activity.TrackActivity();
      }
      else
      {
        if (_currentActivity == null)
        {
          // already hidden
          return;
        }
        _currentActivity.Dispose();
        _currentActivity = null;
      }
    }

    /// <summary>
    /// Because this method is async void, callers cannot await it, and even the argument exceptions
    /// surface on the synchronization context instead of reaching the caller.
    /// </summary>
    public async void ProcessAction(ActionBase action, string elementType)
    {
      if (action == null)
      {
        throw new ArgumentNullException(nameof(action));
      }

      if (elementType == null)
      {
        throw new ArgumentNullException(nameof(elementType));
      }

      try
      {
        // Actions that request an upload run it first as a secondary upload. If that throws, the
        // catch below logs it and the action is neither run nor tracked. UploadAction is excluded
        // because it uploads itself.
        if (action.ShouldTriggerUpload && !(action is UploadAction))
        {
          await UploadCalculationAsync(shouldRunAsSecondaryAction: true);
        }

        // Tracking happens only after the action finished without throwing.
        await RunActionAsync(action);
        await TrackActionAsync(action, elementType);
      }
      catch (Exception e)
      {
        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(ProcessAction), e);
      }
    }

    /// <summary>
    /// Dispatches on the runtime action type. Types not listed fall through and do nothing.
    /// </summary>
    private async Task RunActionAsync(ActionBase action)
    {
      if (action == null)
      {
        throw new ArgumentNullException(nameof(action));
      }

      switch (action)
      {
        case UpdateAppAction _:
          await Context.AppViewModel.UpdateApp();
          break;
        case ShareAppAction _:
          await ShareAsync();
          break;
        case AddFavoriteAction _:
          await ServiceLocatorCore.ProfileManager.AddFavoriteAsync(ReferenceUtil.CreateReference(Context.App));
          break;
        case RemoveFavoriteAction _:
          await ServiceLocatorCore.ProfileManager.RemoveFavoriteAsync(ReferenceUtil.CreateReference(Context.App));
          break;
        // Export failures are logged here and swallowed, so the action is still tracked.
        case ExportAction _:
          try
          {
            IFile file = await _xlsManager.ExportExcelAsync(Context.App);
            ServiceLocatorCore.DocumentPreviewService.ShowPreview(file);
          }
          catch (Exception ex)
          {
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "export excel file", ex);
          }
          break;
        // Send actions that reach this case are handled here too, since they are print actions.
        case PrintAction print:
          try
          {
            IFile file = await PrintPdfAsync(print);

            // The PDF is mailed only for send actions, titled with the app name. If sending
            // returns false, or for plain print actions, the preview is shown instead.
            if (print is SendAction _ && await ServiceLocatorCore.EmailService.SendMailAsync(new EmailMessage(null, null, null, Context.App.Name, null) { Attachments = { file } }))
            {
              // skip preview
            }
            else
            {
              ServiceLocatorCore.DocumentPreviewService.ShowPreview(file);
            }
          }
          catch (Exception ex)
          {
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "print pdf file", ex);
            ServiceLocatorCore.TelemetryService.TrackEvent("error-printpdf", ex);

            // Rethrown after logging, so ProcessAction logs it again and skips tracking.
            throw;
          }
          break;

        case RecalcAction _:
          // Recalculation is skipped while a sheet recalculation is already active or when no
          // content exists.
          if (!ServiceLocatorCore.ActivityTrackerManager.RecalcSheet.IsActive() && ExcelContent != null)
            await ExcelContent.RefreshResult(true, true);
          break;

        case LoadAction _:
          ServiceLocator.NavigationService.ShowFunctionMenu(CreateLoadMenu());
          break;
        case SaveAction _:
          // user interaction is done at last. case that this menu is shown while other views are still updating
          // run it in a separate task and its own UI context
          await Task.Factory.StartNew(() =>
          {
            // Scheduled on the current UI synchronization context; awaiting it waits until the
            // save menu has been requested.
            ServiceLocator.NavigationService.ShowFunctionMenu(CreateSaveMenu());
          }, CancellationToken.None, TaskCreationOptions.AttachedToParent, TaskScheduler.FromCurrentSynchronizationContext());
          break;
        case ResetAction _:
          // Reset needs the values captured during loading; without them the action does nothing.
          if (Context.AppViewModel.InitialValues == null)
          {
            break;
          }

          // get all editors and setup cells again
          new AppAdapter(Context.AppConfig, _xlsManager.Workbook).ImportValues(Context.AppViewModel.InitialValues);

          // refresh results
          await ExcelContent.RefreshResult(true);

          // raise message that all changes are discarded
          ServiceLocatorCore.MessagingManager.Send(new PageHasBeenResetMessage(Guid.Parse(Context.App.Id)));
          // The message carries the app id parsed as a Guid, which throws if the id is not in Guid
          // form.
          break;

        case UploadAction _:
          await UploadCalculationAsync();
          break;
        case WebhookAction webhook:
          // Not awaited: the webhook runs on its own and reports errors through dialogs.
          InvokeCustomWebhook(webhook.WebhookId);
          break;
        case RunAppAction runApp:
          // The parameter cell is read relative to the page's sheet and passed on through an
          // AppParameters, like the one LoadContentAsync writes into its ParamCell. Without a
          // cell, null is passed.
          object param = null;
          if (runApp.ParamCell != null)
          {
            var cell = _xlsManager.Workbook.ParseCell(runApp.ParamCell, Context.PageConfig.SheetName);
            param = _xlsManager.Workbook.GetCellValue(cell);
          }
          await ServiceLocatorCore.InstallationService.OpenAppAsync(runApp.AppId, new AppParameters(param));
          break;
        case OpenUrlAction openUrl:
          // The URL comes from the cell's text when a cell is given, else from the literal. An
          // invalid URL makes the Uri constructor throw, which ProcessAction logs.
          var uri = new Uri(GetActionParam(openUrl.Url, openUrl.UrlCell));

          // Browser-capable URIs open in the browser; other schemes go to the system launcher.
          if (uri.CanBeOpenedInBrowser())
          {
            await Browser.OpenAsync(uri);
          }
          else
          {
            await Launcher.OpenAsync(uri);
          }
          break;
        case CallAction call:
          // The number is taken from the cell's text when a cell is configured.
          var number = GetActionParam(call.Number, call.NumberCell);
          ServiceLocatorCore.CommunicationService.Call(number, null);
          break;
        case SendMailAction sendMail:
          // Each mail field is resolved separately, so some can come from cells and others from
          // literals.
          var message = new EmailMessage(
            to: GetActionParam(sendMail.To, sendMail.ToCell),
            cc: GetActionParam(sendMail.Cc, sendMail.CcCell),
            bcc: GetActionParam(sendMail.Bcc, sendMail.BccCell),
            subject: GetActionParam(sendMail.Subject, sendMail.SubjectCell),
            body: GetActionParam(sendMail.Body, sendMail.BodyCell));

          // A configured cell must hold a real boolean; any other value means no attachment.
          if (GetActionParam(sendMail.AttachPdf, sendMail.AttachPdfCell))
          {
            message.Attachments.Add(await PrintPdfAsync(sendMail));
          }

          await ServiceLocatorCore.EmailService.SendMailAsync(message);
          break;
        case JumpToAction jumpTo:
          // Jump and filter actions are handed to the app view model, which owns navigation
          // between pages and lists.
          await Context.AppViewModel.DispatchActionAsync(jumpTo);
          break;
        case FilterListAction filterList:
          await Context.AppViewModel.DispatchActionAsync(filterList);
          break;
      }
    }

    /// <summary>
    /// Records the action as a telemetry event after it has run, with the element that triggered
    /// it.
    /// </summary>
    private async Task TrackActionAsync(ActionBase action, string elementType)
    {
      if (action == null)
      {
        throw new ArgumentNullException(nameof(action));
      }

      if (elementType == null)
      {
        throw new ArgumentNullException(nameof(elementType));
      }

      var resourceSettings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);

      // Cuts the type name at the first "Action": PrintAction becomes "Print". A name without it
      // is kept whole, and one starting with it becomes empty.
      var actionName = action.GetType().Name;
      var actionLength = actionName.IndexOf("Action");
      if (actionLength >= 0)
      {
        actionName = actionName.Substring(0, actionLength);
      }
      // Branding falls back to its default when the app has no evaluation status; AddedFrom is set
      // only for print actions.
      ServiceLocatorCore.TelemetryService.TrackEvent(new NorneDex.Native.Domain.Telemetry.Events.AppEvents.ActionTriggered(Context.App)
      {
        Branding = resourceSettings.EvaluationStatus?.Branding ?? default(Branding),
        AddedFrom = (action as PrintAction)?.AddedFrom,
        ActionType = actionName,
        ElementType = elementType
      });
    }

    /// <summary>
    /// A cell reference always overrides the literal, even when the cell is empty. The cell is
    /// parsed relative to the page's sheet and its displayed text is returned.
    /// </summary>
    private string GetActionParam(string value, string valueCell)
    {
      if (valueCell != null)
      {
        var sheetCell = _xlsManager.Workbook.ParseCell(valueCell, Context.PageConfig.SheetName);
        value = _xlsManager.Workbook.GetCellText(sheetCell);
      }

      return value;
    }

    /// <summary>
    /// A configured cell overrides the literal; a cell not holding a boolean yields false.
    /// </summary>
    private bool GetActionParam(bool value, string valueCell)
    {
      if (valueCell != null)
      {
        var sheetCell = _xlsManager.Workbook.ParseCell(valueCell, Context.PageConfig.SheetName);
        value = (_xlsManager.Workbook.GetCellValue(sheetCell) as bool?).GetValueOrDefault();
      }

      return value;
    }

#region share app

    /// <summary>
    /// Does nothing when the sharing service says this app may not be shared.
    /// </summary>
    private async Task ShareAsync()
    {
      if (await ServiceLocator.ResourceSharingService.CanShareResourceAsync(Context.App) == false)
      {
        return;
      }

      ServiceLocator.ResourceSharingService.Share(Context.App, ResourceType.App, this);
    }

#endregion end share


    /// <summary>
    /// Each setting comes from the action first, then the page, then the app. A cell setting
    /// replaces the literal, so a file name cell of "B2" uses B2's text. The page is busy during
    /// export.
    /// </summary>
    private async Task<IFile> PrintPdfAsync(IPrintAction action)
    {
      if (action == null)
      {
        throw new ArgumentNullException(nameof(action));
      }

      using (Activity.TrackActivity())
      {
        var sheet = action.Sheet ?? Context.PageConfig.PrintSheet ?? Context.AppConfig.PrintSheet;
        var sheetCell = action.SheetCell ?? Context.PageConfig.PrintSheetCell ?? Context.AppConfig.PrintSheetCell;
        var fileName = action.FileName ?? Context.PageConfig.PrintFileName ?? Context.AppConfig.PrintFileName;
        var fileNameCell = action.FileNameCell ?? Context.PageConfig.PrintFileNameCell ?? Context.AppConfig.PrintFileNameCell;

        sheet = GetActionParam(sheet, sheetCell);
        fileName = GetActionParam(fileName, fileNameCell);

        return await _xlsManager.ExportPdfAsync(Context.App, sheet, fileName);
      }
    }

    /// <summary>
    /// The adapter is created now, but values are exported only when the user saves. A completed
    /// save becomes the loaded calculation and clears the change flag.
    /// </summary>
    private FunctionPageViewModel CreateSaveMenu()
    {
      var adapter = new AppAdapter(Context.AppConfig, _xlsManager.Workbook);
      return new SaveCalculationFunctionPageViewModel(Context.App.Id,
        exportValuesFunc: () => (Dictionary<string, object>)adapter.ExportValues(),
        onSaveCompletedAction: (calculation) =>
        {
          Context.AppViewModel.LoadedCalculation = calculation;
          _xlsManager.HasChanges = false;
        },
        loadedCalculation: Context.AppViewModel.LoadedCalculation);
    }

    /// <summary>
    /// After the user picks a calculation, its values are written into the workbook, the change
    /// flag is cleared and the results are refreshed.
    /// </summary>
    private FunctionPageViewModel CreateLoadMenu()
    {
      var adapter = new AppAdapter(Context.AppConfig, _xlsManager.Workbook);
      return new LoadCalculationFunctionPageViewModel(Context.App.Id, onLoadCompletedAction: async (calculation) =>
      {
        var values = calculation.GetData();
        adapter.ImportValues(values);
        Context.AppViewModel.LoadedCalculation = calculation;
        _xlsManager.HasChanges = false;

        await ExcelContent.RefreshResult(true);
      });
    }
#region actions

    /// <summary>
    /// As a primary action it shows result dialogs and may clear values; as a secondary action it
    /// stays quiet on success and rethrows failures, so ProcessAction cancels the requested action.
    /// Either way the page is busy for the whole upload.
    /// </summary>
    private async Task UploadCalculationAsync(bool shouldRunAsSecondaryAction = false)
    {
      using (Activity.TrackActivity())
      {
        try
        {
          // Pending files are uploaded before the values are collected for export.
          await Context.AppViewModel.UploadPendingFilesAsync();
          // Created before the upload but used only for clearing values afterwards.
          var adapter = new AppAdapter(Context.AppConfig, _xlsManager.Workbook);
          var data = new AppDataValues
          {
            Values = await Context.AppViewModel.GetValuesForExportAsync()
          };

          string infoMessage;
          try
          {
            using (var client = ServiceLocatorCore.ApiClientFactory.Create())
            {
              await client.Apps[Context.App.Id].Data.UploadDataAsync(data);
            }

            infoMessage = Strings.CalculationUploadMessageSuccess;
          }
          catch (ApiException)
          {
            // API errors skip the local save and go straight to the outer catch, which shows the
            // error.
            throw;
          }
          catch (Exception ex)
          {
            // Any other upload failure is logged and tracked, and the values are stored as a
            // pending calculation for a later upload.
            ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to upload data", ex);
            var dict = TelemetryUtil.GetAppInfo(Context.App, "FormAppPageViewModel.UploadCalculation");
            ServiceLocatorCore.TelemetryService.TrackError(ex, dict);

            // keep calculation locally to upload it later
            await ServiceLocatorCore.AppCalculationsService.AddPendingCalculationAsync(Context.App.Id, data.Values);
            // A secondary upload rethrows even after saving locally; the outer catch then shows
            // the error dialog and rethrows again.
            if (shouldRunAsSecondaryAction)
            {
              throw;
            }

            // For a primary upload a local save counts as handled, and the change flag below is
            // cleared as after a real upload.
            infoMessage = Strings.CalculationUploadMessageSavedLocally;
          }

          // reset state as it has been uploaded
          _xlsManager.HasChanges = false;

          // Only primary uploads show the result dialog and may clear the inputs.
          if (!shouldRunAsSecondaryAction)
          {
            await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Info, infoMessage);
            // Clearing restores the values captured during loading, refreshes results and
            // announces the reset like ResetAction does.
            if (Context.AppConfig.ClearValuesAfterUpload && Context.AppViewModel.InitialValues != null)
            {
              adapter.ImportValues(Context.AppViewModel.InitialValues);
              await ExcelContent.RefreshResult(true);
              ServiceLocatorCore.MessagingManager.Send(new PageHasBeenResetMessage(Guid.Parse(Context.App.Id)));
            }
          }
        }
        catch (OperationCanceledException)
        {
          // Cancellation is silent for primary uploads and passed on for secondary ones.
          if (shouldRunAsSecondaryAction)
          {
            throw;
          }
        }
        catch (LocationUnavailableException locEx)
        {
          ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to upload data: location unavailable", locEx);
          await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(locEx));
          // The location error is shown first, then rethrown for a secondary upload.
          if (shouldRunAsSecondaryAction)
          {
            throw;
          }
        }
        catch (Exception ex)
        {
          ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "Unable to upload data", ex);
          await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
          // Other failures also show a dialog before a secondary upload rethrows them.
          if (shouldRunAsSecondaryAction)
          {
            throw;
          }
        }
      } // end using (Activity.TrackActivity())
    }

    /// <summary>
    /// Because this method is async void, the null check surfaces on the synchronization context
    /// rather than to RunActionAsync. Runtime errors are handled inside with dialogs.
    /// </summary>
    private async void InvokeCustomWebhook(string webhookId)
    {
      if (webhookId == null)
      {
        throw new ArgumentNullException(nameof(webhookId));
      }

      using (Activity.TrackActivity())
      {
        try
        {
          // Same preparation as an upload: pending files first, then all export values.
          await Context.AppViewModel.UploadPendingFilesAsync();
          var adapter = new AppAdapter(Context.AppConfig, _xlsManager.Workbook);
          var data = new AppDataValues
          {
            Values = await Context.AppViewModel.GetValuesForExportAsync()
          };

        // The webhook may return values that flow back into the workbook.
        AppDataValues result;
        using (var client = ServiceLocatorCore.ApiClientFactory.Create())
        {
          result = await client.Apps[Context.App.Id].Webhooks.InvokeCustomAsync(webhookId, data);
        }

        // Only a response with at least one key is imported and refreshed; a null or empty
        // response leaves the workbook untouched.
        if (result?.Values != null && result.Values.Keys.Any())
        {
          adapter.ImportValues(result.Values);
          await ExcelContent.RefreshResult(true);
        }
        }
        catch (OperationCanceledException)
        {
          // Cancellation ends the call silently; other failures show an error dialog.
          return;
        }
        catch (LocationUnavailableException locEx)
        {
          await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(locEx));
          return;
        }
        catch (Exception ex)
        {
          await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
          return;
        }
      }
    }

    #endregion

    #region content updates

    /// <summary>
    /// True if content is visible to user (current page). Keep resources busy if false.
    /// </summary>
    public bool IsVisible { get; private set; }

    /// <summary>
    /// True if a full reload action has been queued and is pending
    /// to be executed as soon as UI is visible again.
    /// </summary>
    public bool ContentUpdateRequired { get; private set; }

    /// <summary>
    /// Hidden pages only mark that an update is due. A visible page refreshes all result elements,
    /// then clears the flag.
    /// </summary>
    private async void UpdateContent(CancellationToken cancellationToken = default)
    {
      try
      {
        if (!IsVisible)
        {
          ContentUpdateRequired = true;
          return;
        }

        if (ExcelContent != null)
        {
          await ExcelContent.UpdateAllResultElements(cancellationToken);
        }
        // Not reached on cancellation, so a pending flag set earlier stays set.
        ContentUpdateRequired = false;
      }
      catch (OperationCanceledException)
      {
        // ignore
      }
    }

    #endregion

    #region page

    /// <summary>
    /// Called when the page becomes visible
    /// </summary>
    public void OnPageAppearing()
    {
      // Set before the check so the replayed update sees the page as visible.
      IsVisible = true;

      if (ContentUpdateRequired)
      {
        // The deferred update is replayed without a cancellation token.
        UpdateContent();
      }
    }

    /// <summary>
    /// Called when the page leaves visibility
    /// </summary>
    public void OnPageDisappearing()
    {
      // Later workbook changes are deferred until the page appears again.
      IsVisible = false;
    }

    #endregion

    [Obsolete("Use ListDrilldownManager.HasDrilldownColumns instead")]
    public bool HasDynamicDashboard(ListDrilldownManager drilldownManager)
    {
      return drilldownManager.HasDrilldownColumns;
    }

    /// <summary>
    /// The menu toggle means always reset, so the stored LoadLastUsedValues is its inverse;
    /// LoadContentAsync reads it on the next load.
    /// </summary>
    private async Task OnAlwaysResetValuesChanged(bool shouldAlwaysResetValues)
    {
      var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(Context.App.Id);
      // Read, change one field, write back: other settings are preserved as last read.
      settings.LoadLastUsedValues = !shouldAlwaysResetValues;
      await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(Context.App.Id, settings);
    }
  }
}
