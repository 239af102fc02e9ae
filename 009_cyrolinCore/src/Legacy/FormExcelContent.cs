/*
 * Builds a form page from a workbook-backed page configuration. LoadContentAsync activates the
 * configured sheet and turns each configured element into a view through a type switch over
 * element configs. It places each view in a root layout or inside a named group, then reloads
 * every element. Edits come back through RefreshResultThrottled, which merges bursts into one
 * RefreshResult call. That call recalculates the workbook unless manual recalculation is set,
 * stores the exported values as last-used settings and broadcasts a workbook-changed message. A
 * token source swapped on each refresh lets a newer refresh cancel an older one still in flight.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Resources;
using cyrolin.Core.Controls;
using cyrolin.Core.Controls.Elements;
using NorneDex.Native.Application.Constants;
using cyrolin.Core.Extensions;
using cyrolin.Core.Legacy.Basic;
using NorneDex.Native.Application.Util;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using static NorneDex.Native.Domain.ServiceLocatorCore;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Native.Application;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Elements;
using System;
using Xamarin.Forms.Shapes;
using cyrolin.Core.ViewModels.Elements;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;
using NorneDex.Native.Application.Configuration.Configurator;
using NorneDex.Native.Application.AppContext;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Native.Domain.Messages;
using NorneDex.Native.Application.Configuration.Configurator;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using cyrolin.Core.Layouts;
using cyrolin.Core.Legacy.FormEditors;
using cyrolin.Core.Legacy.Elements.Factories;
using cyrolin.Core.Legacy.Elements;
using cyrolin.Core.Legacy.Colors;
using NorneDex.Shared.DAL.Spreadsheets;
using System.Reactive.Subjects;
using System.Reactive;
using System.Threading;
using Syncfusion.SfDataGrid.XForms;
using System.Reactive.Linq;
using Editor = NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using ChartElement = NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement;
using HeaderItem = NorneDex.Native.Application.Configuration.ConfigDefaults.HeaderItem;
using OutputField = NorneDex.Native.Application.Configuration.ConfigDefaults.OutputField;
using TextEditor = NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor;
using GridList = NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList;
using ScheduleElement = NorneDex.Native.Application.Configuration.ConfigDefaults.List.ScheduleElement;
using GroupLayout = cyrolin.Core.Controls.Elements.GroupLayout;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// Serves as the content of a form page and as a function-menu provider that forwards menu
    /// preparation to its elements.
    /// </summary>
    public class FormExcelContent : IHasFunctionMenu, IExcelContent
    {
        #region private fields

        /// <summary>
        /// Shared by sheet selection, recalculation, content-item lookup and the workbook handed to
        /// the AppAdapter.
        /// </summary>
        private readonly IXlsManager _xlsManager;

        private readonly CorePageContext _context;
        /// <summary>
        /// Returned by LoadContentAsync. Its children are the top-level views, and group layouts
        /// inside it hold further views.
        /// </summary>
        private readonly AppRootLayout _editorArea;

        /// <summary>
        /// Copied into each element's configuration object when the page loads. SetSummaryEvent
        /// must therefore run before LoadContentAsync for elements to receive it, because a later
        /// assignment does not reach objects already built.
        /// </summary>
        private EventMethodStringParameter _summaryEvent;

        /// <summary>
        /// Cached at load so UpdateAllResultElements can activate the same sheet again later.
        /// </summary>
        private string _fSheetName;

        /// <summary>
        /// Token source of the newest refresh. Each RefreshResult swaps in its own and cancels the
        /// one it replaces.
        /// </summary>
        private CancellationTokenSource _recalcCts;
        /// <summary>
        /// The lambda runs on first access to Value, not in the constructor, so it reads
        /// _xlsManager.Workbook at that moment.
        /// </summary>
        private readonly Lazy<AppAdapter> _appAdapterLazy;
        private AppAdapter _appAdapter => _appAdapterLazy.Value;
        /// <summary>
        /// Fed by RefreshResultThrottled; the constructor's subscription turns its bursts into
        /// refreshes.
        /// </summary>
        private readonly Subject<Unit> _refreshSubject = new Subject<Unit>();

        #endregion

        #region constructor

        /// <summary>
        /// Create form content
        /// </summary>
        /// <param name="context">app context definitions</param>
        public FormExcelContent(CorePageContext context, IXlsManager xlsManager)
        {
            // With no manager passed in, one is created from the service locator's factory.
            _xlsManager = xlsManager ?? ServiceLocator.XlsManagerFactory.Create(false);
            _context = context ?? throw new ArgumentNullException(nameof(context));

            _appAdapterLazy = new Lazy<AppAdapter>(() => new AppAdapter(_context.AppConfig, _xlsManager.Workbook));

            // The same value serves as row and column spacing of the root layout.
            var spacing = GetSpacing();
            _editorArea = new AppRootLayout
            {
                DisableMinHeight = context.AppConfig.UseNewLayoutCalculation,
                BackgroundColor = GetBackgroundColor(),
                Padding = GetEditorAreaPadding(),
                RowSpacing = spacing,
                ColSpacing = spacing
            };

            // Throttle forwards a signal only after 250 ms without a newer one. For example,
            // signals at 0, 100 and 200 ms give a single refresh at about 450 ms. ObserveOn posts
            // that refresh to the synchronization context that was current when the constructor
            // ran.
            _refreshSubject
                .Throttle(TimeSpan.FromMilliseconds(250))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(async _ =>
                {
                    // Passes withRefresh true, so the workbook is recalculated unless manual
                    // recalculation is configured.
                    await RefreshResult(true);
                });
        }

        #endregion

        #region public methods

        /// <summary>
        /// Load the content asynchronous
        /// </summary>
        /// <returns>the content</returns>
        public async Task<object> LoadContentAsync()
        {
            // Any failure outside the per-element handling is logged, and the method returns null
            // instead of a layout.
            try
            {
                _fSheetName = _context.PageConfig.SheetName;

                // The sheet is activated before any element is built; elements are then created in
                // page-config order.
                _xlsManager.SetActiveSheetByName(_fSheetName);

                foreach (var item in _context.PageConfig.Elements)
                {
                    var xmlConfig = item.Xml;
                    var xlsContent = ExcelContentItem.FromAppExcelContentItem(xmlConfig, _xlsManager);

                    // Bundles everything an element factory needs. RefreshResultThrottled goes in
                    // as a delegate so elements can ask for a merged refresh after a change.
                    var configObj = new FormConfigurationObject
                    {
                        PageContext = _context,
                        FormContent = this,
                        AppConfig = _context.AppConfig,
                        AppXmlConfig = _context.AppConfig.Xml,
                        AppAdapter = _appAdapter,
                        ElementConfig = item,
                        ExcelContentItem = xlsContent,
                        XlsManager = _xlsManager,
                        ItemDefinitions = xmlConfig.ItemDefinitions,
                        ItemConfig = xmlConfig,
                        MainPage = _context.AppViewModel,
                        RefreshResultThrottled = RefreshResultThrottled,
                        SummaryEvent = _summaryEvent
                    };

                    // A single failing element is logged and replaced by an error view, and the
                    // loop goes on with the rest.
                    try
                    {
                        var elementView = await CreateElement(configObj);
                        // An element meant for another platform has no view and is left out.
                        if (elementView == null)
                            continue;
                        // Size, group and column are read from the element's own definitions.
                        AddLayoutElement(elementView, xmlConfig.ItemDefinitions);
                        (elementView as IFormElementView)?.PlayAnimation(GlobalVars.PlayAnimationDuration);
                    }
                    catch (Exception ex)
                    {
                        ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "FormExcelContent LoadContent", ex);
                        // With null definitions the error view gets star width, auto height and
                        // the default column, at top level.
                        AddLayoutElement(CreateErrorView(), null);
                    }
                }

                // When the page holds exactly one top-level view and it is a wrapped list or
                // chart, that view is stretched to star height to fill the page. Views nested
                // inside groups do not count toward the total.
                if (_editorArea.Children.Count == 1 && _editorArea.Children[0] is ElementWrapper wrapper && (wrapper.ViewModel is IListViewModel || wrapper.ViewModel is ChartElementViewModel))
                {
                    AppLayout.SetElementHeight(_editorArea.Children[0], ElementLength.Star);
                }

                // Runs after every view is placed, so each element loads its values from the
                // workbook in its current state.
                await UpdateAllResultElements();

                return _editorArea;
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "FormExcelContent LoadContent", ex);
            }

            // Null tells the caller that loading failed.
            return null;
        }

        /// <summary>
        /// Set a summary event which will be called on recalculation.
        /// </summary>
        /// <param name="f">event</param>
        public void SetSummaryEvent(EventMethodStringParameter f)
        {
            _summaryEvent = f;
        }

        public void RefreshResultThrottled()
        {
            // Calls within 250 ms of each other merge into one refresh (see the constructor).
            _refreshSubject.OnNext(Unit.Default);
        }

        /// <summary>
        /// With withRefresh false the recalculation is skipped, but values are still exported,
        /// saved and announced. forceRecalc overrides ManualRecalc: with withRefresh true,
        /// ManualRecalc true and forceRecalc false, no recalculation happens.
        /// </summary>
        public async Task RefreshResult(bool withRefresh, bool forceRecalc = false)
        {
            try
            {
                var cts = new CancellationTokenSource();

                // Installs this call's token source and cancels the previous call's, so an older
                // refresh that is still awaiting stops at its next token check.
                Interlocked.Exchange(ref _recalcCts, cts)?.Cancel();
                if (withRefresh && (forceRecalc || !_context.AppConfig.ManualRecalc))
                {
                    // The activity scope covers only the recalculation and ends when the block
                    // exits.
                    using var _ = ActivityTrackerManager.RecalcSheet.TrackActivity();
                    await _xlsManager.RecalcAsync(cts.Token);
                }
                // A call overtaken during recalculation stops here, before it can save values.
                cts.Token.ThrowIfCancellationRequested();
                var values = _appAdapter.ExportValues();
                // Read-modify-write of the app's settings: only LastUsedValues is replaced, and
                // the other settings are written back as read.
                var resourceSettings = await ResourceSettingsService.GetSettingsAsync(_context.App.Id);
                resourceSettings.LastUsedValues = values;
                await ResourceSettingsService.SetSettingsAsync(_context.App.Id, resourceSettings);

                // Checked again because saving is awaited and a newer refresh may have started
                // meanwhile.
                cts.Token.ThrowIfCancellationRequested();
                // The token travels with the message, so receivers can tell when this refresh has
                // been superseded.
                MessagingManager.Send(new WorkbookChangedMessage(_context.AppViewModel, cts.Token));
            }
            catch (OperationCanceledException)
            {
                // Ignore
            }
        }

        /// <summary>
        /// The cached sheet is activated again because the active sheet is workbook-wide state that
        /// other calls can change.
        /// </summary>
        public async Task UpdateAllResultElements(CancellationToken cancellationToken = default)
        {
            // Recalc elements
            _xlsManager.SetActiveSheetByName(_fSheetName);

            // GetViews includes the children of group layouts, so nested elements reload as well.
            foreach (var childView in GetViews())
            {
                // The view model comes from BindingContext, or from the wrapper when the view is
                // an ElementWrapper.
                var vm = childView.BindingContext;
                if (childView is ElementWrapper wrapper)
                {
                    vm = wrapper.ViewModel;
                }

                // The two checks are independent, so a view and its model can each be reloaded in
                // one pass.
                if (vm is IReloadableElement viewModel)
                {
                    // Reloads run one after another in GetViews order, never in parallel.
                    await viewModel.ReloadAsync(cancellationToken);
                }

                if (childView is IReloadableElement element)
                {
                    await element.ReloadAsync(cancellationToken);
                }
            }
        }

        /// <summary>
        /// Gives the flattened views from GetViews as plain objects.
        /// </summary>
        public object[] GetElements()
        {
            var views = GetViews();
            return views;
        }
        /// <summary>
        /// Returns the views that are T, then the view models of wrappers that are T. A wrapper
        /// that is T and also holds a T view model appears twice.
        /// </summary>
        public T[] GetElements<T>()
        {
            var views = GetElements();

            var viewModels = views.OfType<T>();
            var wrappedViewModels = views.OfType<ElementWrapper>().Select(x => x.ViewModel).OfType<T>();
            return viewModels.Concat(wrappedViewModels).ToArray();
        }

        /// <inheritdoc />
        public async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {

            // Each element with a function menu adds its entries in turn, in element order.
            foreach (var menuViewModel in GetElements<IHasFunctionMenu>())
            {
                await menuViewModel.PrepareFunctionMenuAsync(page);
            }
        }

        #endregion



        #region fix layout private methods

        /// <summary>
        /// Maps one element configuration to a view through its factory, pairing the config with
        /// its configurator and page context.
        /// </summary>
        private Task<View> CreateElement(FormConfigurationObject configObj)
        {
            // Tested before the type switch, so any config flagged as a placeholder becomes a
            // placeholder, whatever its type.
            if (configObj.ElementConfig.IsPlaceholder)
            {
                return OtherElementFactory.LoadPlaceholder(configObj, new CoreElementContext<ElementConfig, PlaceholderDefaults>(new PlaceholderConfigurator(new ElementConfig(configObj.ItemConfig)), configObj.PageContext));
            }

            // The first matching case wins, so if one config type derives from another, the
            // derived case has to come before its base.
            switch (configObj.ElementConfig)
            {
                // Charts
                case ChartElementConfig config:
                    return OutputElementFactory.OutputChartView(configObj, new CoreElementContext<ChartElementConfig, ChartElement.ElementDefaults>(new ChartElementConfigurator(config), configObj.PageContext));
                // Display elements
                case SpacerElementConfig config:
                    return OutputElementFactory.OutputSpacerView(configObj, new CoreElementContext<SpacerElementConfig, BaseElementDefaults>(new SpacerElementConfigurator(config), configObj.PageContext));
                case ImageElementConfig config:
                    return OutputElementFactory.OutputImageView(configObj, new CoreElementContext<ImageElementConfig, BaseElementDefaults>(new ImageElementConfigurator(config), configObj.PageContext));
                case HtmlElementConfig config:
                    return OutputElementFactory.OutputHtmlView(configObj, new CoreElementContext<HtmlElementConfig, BaseElementDefaults>(new HtmlElementConfigurator(config), configObj.PageContext));
                case HeaderItemConfig config:
                    return OutputElementFactory.OutputHeaderView(configObj, new CoreElementContext<HeaderItemConfig, HeaderItem.ElementDefaults>(new HeaderItemConfigurator(config), configObj.PageContext));
                case GroupLayoutConfig config:
                    return OutputElementFactory.OutputGroupLayout(configObj, new CoreElementContext<GroupLayoutConfig, NorneDex.Native.Application.Configuration.ConfigDefaults.GroupLayout.ElementDefaults>(new GroupLayoutConfigurator(config), configObj.PageContext));

                // Lists
                case ScheduleElementConfig config:
                    return OutputElementFactory.OutputScheduleView(configObj, new CoreElementContext<ScheduleElementConfig, ScheduleElement.ElementDefaults>(new ScheduleElementConfigurator(config), configObj.PageContext));
                case GridListConfig config:
                    return OutputElementFactory.OutputListView(configObj, new CoreElementContext<GridListConfig, GridList.ElementDefaults>(new GridListConfigurator(config), configObj.PageContext));
                case MapElementConfig config:
                    // Map, simple list and card configs all reuse the grid list defaults type.
                    return OutputElementFactory.OutputMapView(configObj, new CoreElementContext<MapElementConfig, GridList.ElementDefaults>(new MapElementConfigurator(config), configObj.PageContext));
                case SimpleListConfig config:
                    return OutputElementFactory.OutputSimpleListView(configObj, new CoreElementContext<SimpleListConfig, GridList.ElementDefaults>(new SimpleListConfigurator(config), configObj.PageContext));
                case CardListConfig config:
                    return OutputElementFactory.OutputCardView(configObj, new CoreElementContext<CardListConfig, GridList.ElementDefaults>(new CardListConfigurator(config), configObj.PageContext));
                // Input elements
                case OutputFieldConfig config:
                    return OutputElementFactory.OutputField(configObj, new CoreElementContext<OutputFieldConfig, OutputField.ElementDefaults>(new OutputFieldConfigurator(config), configObj.PageContext));
                case ImageUploadElementConfig config:
                    return InputElementFactory.LoadInputImageForms(configObj, new CoreElementContext<ImageUploadElementConfig, TextEditor.ElementDefaults>(new ImageUploadElementConfigurator(config), configObj.PageContext));
                case SignatureElementConfig config:
                    return InputElementFactory.LoadInputSignatureForms(configObj, new CoreElementContext<SignatureElementConfig, TextEditor.ElementDefaults>(new SignatureElementConfigurator(config), configObj.PageContext));
                case IntegerEditorConfig config:
                    return InputElementFactory.LoadInputIntegerForms(configObj, new CoreElementContext<IntegerEditorConfig, Editor.ElementDefaults>(new IntegerEditorConfigurator(config), configObj.PageContext));
                case ToggleEditorConfig config:
                    return InputElementFactory.LoadInputToggleForms(configObj, new CoreElementContext<ToggleEditorConfig, Editor.ElementDefaults>(new ToggleEditorConfigurator(config), configObj.PageContext));
                case DateEditorConfig config:
                    return InputElementFactory.LoadInputDateForms(configObj, new CoreElementContext<DateEditorConfig, Editor.ElementDefaults>(new DateEditorConfigurator(config), configObj.PageContext));
                case TimeEditorConfig config:
                    return InputElementFactory.LoadInputTimeForms(configObj, new CoreElementContext<TimeEditorConfig, Editor.ElementDefaults>(new TimeEditorConfigurator(config), configObj.PageContext));
                case DateTimeEditorConfig config:
                    return InputElementFactory.LoadInputDateTimeForms(configObj, new CoreElementContext<DateTimeEditorConfig, Editor.ElementDefaults>(new DateTimeEditorConfigurator(config), configObj.PageContext));
                case CheckBoxConfig config:
                    return InputElementFactory.LoadInputCheckBoxForms(configObj, new CoreElementContext<CheckBoxConfig, Editor.ElementDefaults>(new CheckBoxConfigurator(config), configObj.PageContext));
                case TextEditorConfig config:
                    return InputElementFactory.LoadInputTextForms(configObj, new CoreElementContext<TextEditorConfig, TextEditor.ElementDefaults>(new TextEditorConfigurator(config), configObj.PageContext));
                case PercentEditorConfig config:
                    return InputElementFactory.LoadInputPercentForms(configObj, new CoreElementContext<PercentEditorConfig, Editor.ElementDefaults>(new PercentEditorConfigurator(config), configObj.PageContext));
                case DoubleEditorConfig config:
                    return InputElementFactory.LoadInputDoubleForms(configObj, new CoreElementContext<DoubleEditorConfig, Editor.ElementDefaults>(new DoubleEditorConfigurator(config), configObj.PageContext));
                case CurrencyEditorConfig config:
                    return InputElementFactory.LoadInputCurrencyForms(configObj, new CoreElementContext<CurrencyEditorConfig, Editor.ElementDefaults>(new CurrencyEditorConfigurator(config), configObj.PageContext));
                case SliderEditorConfig config:
                    return InputElementFactory.LoadInputSliderForms(configObj, new CoreElementContext<SliderEditorConfig, Editor.ElementDefaults>(new SliderEditorConfigurator(config), configObj.PageContext));

                // Buttons
                case InfoButtonConfig config:
                    return OtherElementFactory.LoadInfoButton(configObj, new CoreElementContext<InfoButtonConfig, ElementWithCaptionDefaults>(new InfoButtonConfigurator(config), configObj.PageContext));
                case ActionButtonConfig config:
                    return OtherElementFactory.LoadActionButton(configObj, new CoreElementContext<ActionButtonConfig, ElementWithCaptionDefaults>(new ActionButtonConfigurator(config), configObj.PageContext));

                // An unlisted config type throws. LoadContentAsync catches this per element and
                // shows an error view instead.
                default:
                    throw new NotSupportedException($"Unsupported element: {configObj.ElementConfig?.GetType()}");
            }
        }

        /// <summary>
        /// Flattens one level: each top-level view is followed by the children of its group layout,
        /// if it wraps one. Groups nested deeper are not expanded.
        /// </summary>
        private View[] GetViews()
        {
            List<View> result = new List<View>();

            foreach (View view in _editorArea.Children)
            {
                result.Add(view);
                if (view is ElementWrapper wrapper)
                {
                    if (wrapper.Content is GroupLayout groupLayout)
                    {
                        result.AddRange(groupLayout.AppGroupLayout.Children);
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Add layout Element to Form
        /// </summary>
        /// <param name="elementView">the new element</param>
        private void AddLayoutElement(View elementView, Definitions definitions)
        {
            // Missing definitions are replaced by empty ones, so every lookup below falls through
            // to its default.
            definitions ??= new Definitions("");

            var groupName = definitions["groupname"].ToString();
            // Width defaults to star when no elementwidth is given.
            var elementWidth = definitions["elementwidth"].ToLength() ?? ElementLength.Star;
            // Height falls back in order: height, then buttonheight, then the wrapper view model's
            // HeightRequest, and finally Auto for views that are not wrappers.
            var elementHeight = definitions["height"].ToLength() ?? definitions["buttonheight"].ToLength() ?? ((elementView as ElementWrapper)?.ViewModel.HeightRequest ?? ElementLength.Auto);

            AppLayout.SetElementWidth(elementView, elementWidth);
            AppLayout.SetElementHeight(elementView, elementHeight);

            // The group must already be a top-level child, so it has to come earlier in page
            // order. A name with no matching GroupLayoutViewModel, or a group defined later, sends
            // the element to the root layout.
            if (!string.IsNullOrEmpty(groupName) && _editorArea.Children.OfType<ElementWrapper>().FirstOrDefault(x => ((x.ViewModel as GroupLayoutViewModel))?.Name == groupName)?.Content is GroupLayout groupLayout)
            {
                groupLayout.AppGroupLayout.Children.Add(elementView);
            }
            else
            {
                // Columns apply only at top level; views added to a group are given no column.
                var column = GetElementColumnIndex(definitions);

                AppRootLayout.SetColumn(elementView, column);
                _editorArea.Children.Add(elementView);
            }
        }

        private double GetSpacing()
        {
            // Page spacing wins, then app spacing, then zero.
            return _context.PageConfig.Spacing ?? _context.AppConfig.Spacing ?? 0;
        }

        private Thickness GetEditorAreaPadding()
        {
            // Missing app paddings count as zero.
            var cellPaddingsHorz = _context.AppConfig.PaddingHorz ?? 0;
            var cellPaddingsVert = _context.AppConfig.PaddingVert ?? 0;

            // A page MainPadding replaces the app paddings entirely. For example, PaddingHorz 10,
            // PaddingVert unset and no MainPadding give ElementThickness(10, 0).
            return (_context.PageConfig.MainPadding ?? new ElementThickness(cellPaddingsHorz, cellPaddingsVert)).ToThickness();
        }

        private Color GetBackgroundColor()
        {
            // With no app background image, the color falls back from page MainColor to page
            // BackgroundColor to app BackgroundColor, then white.
            if (_context.AppConfig.BackgroundImage == null)
            {
                return (_context.PageConfig.MainColor ?? _context.PageConfig.BackgroundColor ?? _context.AppConfig.BackgroundColor)?.ToColor() ?? Color.White;
            }

            // With a background image the area stays transparent, so the image shows through,
            // unless the page sets MainColor.
            return _context.PageConfig.MainColor?.ToColor() ?? Color.Transparent;
        }

        private int GetElementColumnIndex(Definitions aDefinitions)
        {
            // Outside tablet mode every element goes into the first column.
            if (!GlobalVars.TabletMode) return 0;

            // columnindex counts from one, and a missing value counts as 1. For example, "2"
            // becomes column 1 and no value becomes column 0.
            var column = aDefinitions["columnindex"].ToInt() ?? 1;

            column--;
            return column;
        }

        /// <summary>
        /// creates a error view.
        /// </summary>
        /// <returns>as view</returns>
        private ErrorView CreateErrorView()
        {
            // A dashed-border view with the localized configuration-error text; it is used in
            // place of an element that failed to build.
            return new ErrorView()
            {
                Text = Strings.ErrorItemConfigurations,
                HasDashedBorder = true
            };
        }
        #endregion
    }
}
