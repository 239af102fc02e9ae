/*
 * Provides the shared base for list elements that show worksheet rows as a searchable, filterable
 * list with an optional dashboard view. InitAsync must run first: it builds the list adapter over
 * the workbook and the drilldown manager that sits on top of it. LoadContentInternal then builds
 * the column sets, search columns and filter view models. LoadTableData reads each visible row
 * into a RowResultItem2, keyed by column id. Search text and drilldown changes come in through a
 * throttled subject and messages, and all pass through UpdateFilters, which updates filter state
 * and the record count and calls the subclass hook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.Deedle;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Lists;
using NorneDex.Shared.DAL.Spreadsheets;
using NorneDex.Shared.DAL.Spreadsheets.Lists;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.ViewModels.Dashboard;
using DefinitionsModel = NorneDex.Shared.DAL.Configuration.DefinitionsModel;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// ViewModel that represents list elements.
    /// </summary>
    /// <typeparam name="TConfig">Type of the <see cref="ListConfig"/>.</typeparam>
    /// <typeparam name="TConfigDefaults">Type of the <see cref="ElementDefaults"/>.</typeparam>
    public abstract class ListViewModel<TConfig, TConfigDefaults> :
        ElementViewModel<TConfig, TConfigDefaults>, IListViewModel, IHasFunctionMenu
        where TConfig : ListConfig where TConfigDefaults : ElementDefaults
    {
        /// <summary>
        /// Name of the worksheet the list reads from; it is made the active sheet before columns
        /// are built and before each table load.
        /// </summary>
        private readonly string _sheetName;

        /// <summary>
        /// Receives every change to SearchQuery; the constructor throttles it so a search runs only
        /// after typing pauses.
        /// </summary>
        private readonly Subject<string> _searchSubject;

        // general information
        private readonly List<ColumnInformation> _gridcolumns;

        /// <summary>
        /// Columns with a ListPosition, in ListPosition order; the same instances are also in
        /// _gridcolumns.
        /// </summary>
        private readonly List<ColumnInformation> _listColumns;

        /// <summary>
        /// Columns with a DetailPosition, in DetailPosition order; they are handed to the detail,
        /// edit and add dialogs.
        /// </summary>
        private readonly List<DetailColumnInformation> _detailColumns;

        /// <summary>
        /// Backing field for CurrentViewType; SetCurrentView also keeps ToggleDashboardIcon in step
        /// with it.
        /// </summary>
        private ListViewType _currentViewType;

        /// <summary>
        /// Filter values seen on the previous UpdateFilters call. It stays null until the first
        /// call, so that first call never counts as a filter change.
        /// </summary>
        private List<object> _oldFilterValues;

        /// <summary>
        /// When set, LoadTableData reads a position from each row and computes its distance to the
        /// user.
        /// </summary>
        public LocationColumns LocationColumns { get; }

        public bool IsHeaderAvailable { get; }

        public bool UseCellBackgroundColors { get; }

        public IReadOnlyCollection<Shared.DAL.Configuration.XmlModel.AppColumn> ColumnConfig { get; private set; }

        public IReadOnlyCollection<ColumnInformation> ListColumns => _listColumns;

        public IReadOnlyCollection<ColumnInformation> GridColumns => _gridcolumns;

        public IReadOnlyCollection<DetailColumnInformation> DetailColumnsInfo => _detailColumns;

        public ListDrilldownManager DrilldownManager { get; private set; }

        public IListAdapter2 ListAdapter { get; private set; }

        public bool ShowSearchPanel { get; private set; }

        public List<ColumnInformation> SearchColumns { get; private set; }

        public bool StartWithDashboard { get; private set; }

        public string ImageUrlPrefix { get; }

        public string Theme { get; }

        #region ListConfig shortcut properties

        public ElementTheme ThemeEnum { get; }

        public string DefaultSortColumn { get; }

        public SortOrder DefaultSortOrder { get; }

        public bool ShowDashboardInFunctionMenu { get; private set; }

        /// <summary>
        /// Null means the choice is left to the stored resource setting, and the user is asked if
        /// that is also unset.
        /// </summary>
        public bool? ShowListWhenFiltering { get; }

        /// <summary>
        /// Taken from the page config if set there, otherwise from the app config, otherwise false.
        /// </summary>
        public bool DisableAutoCollapseHeader { get; private set; }

        public DefinitionsModel.Definitions Definitions => Config.Definitions;

        #endregion ListConfig shortcut properties

        #region Properties for Data Binding

        private string _searchQuery;

        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // The subject is fed only when the value actually changes, so setting the same
                // text again does not queue another search.
                if (SetProperty(ref _searchQuery, value))
                {
                    _searchSubject.OnNext(value);
                }
            }
        }

        private string _recordCountText;

        public string RecordCountText
        {
            get => _recordCountText;
            set => SetProperty(ref _recordCountText, value);
        }

        private bool _recordCountVisible;

        public bool RecordCountVisible
        {
            get => _recordCountVisible;
            set => SetProperty(ref _recordCountVisible, value);
        }

        /// <summary>
        /// Starts with the glyph for the content view; SetCurrentView switches between this and the
        /// dashboard glyph.
        /// </summary>
        private string _toggleDashboardIcon = "\ue901";

        public string ToggleDashboardIcon
        {
            get => _toggleDashboardIcon;
            set => SetProperty(ref _toggleDashboardIcon, value);
        }

        private bool _toggleFiltersVisible;

        public bool ToggleFiltersVisible
        {
            get => _toggleFiltersVisible;
            set => SetProperty(ref _toggleFiltersVisible, value);
        }

        private bool _toggleDashboardVisible;

        public bool ToggleDashboardVisible
        {
            get => _toggleDashboardVisible;
            set => SetProperty(ref _toggleDashboardVisible, value);
        }

        private bool _showBarcodeButton;

        public bool ShowBarcodeButton
        {
            get => _showBarcodeButton;
            set => SetProperty(ref _showBarcodeButton, value);
        }

        private bool _filtersExpanded;

        public bool FiltersExpanded
        {
            get => _filtersExpanded;
            // UpdateFilters forces this to true whenever any filter is active.
            protected set => SetProperty(ref _filtersExpanded, value);
        }

        private bool _filtersActive;

        public bool FiltersActive
        {
            get => _filtersActive;
            // True while the drilldown manager reports at least one filtered column; set only by
            // UpdateFilters and reset on content load.
            private set => SetProperty(ref _filtersActive, value);
        }

        private IEnumerable _filters;

        public IEnumerable Filters
        {
            get => _filters;
            protected set => SetProperty(ref _filters, value);
        }

        private DashboardViewModel _dashboardViewModel;

        public DashboardViewModel DashboardViewModel
        {
            get => _dashboardViewModel;
            set => SetProperty(ref _dashboardViewModel, value);
        }

        public ListViewType CurrentViewType
        {
            get => _currentViewType;
            set => SetProperty(ref _currentViewType, value);
        }

        #endregion Properties for Data Binding

        #region Commands

        public ICommand ScanBarcodeCommand { get; }

        public ICommand ToggleFiltersCommand { get; }

        public virtual ICommand ToggleDashboardCommand { get; protected set; }

        public ICommand ShowDetailCommand { get; }

        #endregion Commands

        #region Abstract Methods and implement stubs

        /// <summary>
        /// Implemented by subclasses to refill their displayed rows, usually by way of
        /// LoadTableData.
        /// </summary>
        public abstract Task ReloadTableDataAsync(bool reloadDrilldown, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns the number of visible records in the control.
        /// </summary>
        protected abstract int DisplayedRecordsCount();

        /// <summary>
        /// Hook that UpdateFilters awaits after the filter state and view are updated and before
        /// the record count is refreshed.
        /// </summary>
        protected abstract Task UpdateFiltersOverrideAsync();

        #endregion Abstract Methods and implement stubs

        protected ListViewModel(CoreElementContext<TConfig, TConfigDefaults> elementContext, IXlsManager xls, TConfig config)
            : base(elementContext, xls)
        {
            // The collections are created empty here; they are filled later by
            // LoadContentInternal, not in the constructor.
            _searchSubject = new Subject<string>();
            _gridcolumns = new List<ColumnInformation>();
            _listColumns = new List<ColumnInformation>();
            _detailColumns = new List<DetailColumnInformation>();

            _sheetName = config.SheetName;
            ColumnConfig = config.Columns;

            LocationColumns = config.LocationColumns;
            IsHeaderAvailable = config.HeaderAvailable;
            UseCellBackgroundColors = config.UseCellBackgroundColors;
            ShowSearchPanel = config.ShowSearchPanel;
            ShowDashboardInFunctionMenu = config.ShowDashboardInFunctionMenu;
            ShowListWhenFiltering = config.ShowListWhenFiltering;
            StartWithDashboard = config.StartWithDashboard;
            ImageUrlPrefix = config.ImageUrlPrefix;
            Theme = config.Theme;
            ThemeEnum = config.ThemeEnum ?? default;
            DefaultSortColumn = config.SortColumn;
            DefaultSortOrder = config.SortOrder ?? default;
            // Null-coalescing chain: a page-level value wins over the app-level value, and false
            // is used when neither is set.
            DisableAutoCollapseHeader = elementContext.PageConfig.DisableTopAreaAutoCollapse ?? elementContext.AppConfig.DisableTopAreaAutoCollapse ?? false;

            // Any ReloadListDataMessage reloads this list; errors are logged by ReloadDataAsync
            // instead of reaching the messenger.
            ServiceLocatorCore.MessagingManager.Subscribe<ReloadListDataMessage>(
                this,
                async m =>
                {
                    await ReloadDataAsync();
                });

            ServiceLocatorCore.MessagingManager.Subscribe<ListDrilldownStartedMessage>(
                this,
                m =>
                {
                    // Several lists can share the messenger, so only messages about this list's
                    // own drilldown manager update its filters.
                    if (ReferenceEquals(m.Manager, DrilldownManager))
                        UpdateFilters();
                });

            // Throttle passes on only the last search string after one second without a new one;
            // ObserveOn sends it to the synchronization context captured when the constructor
            // runs.
            _searchSubject.Throttle(TimeSpan.FromSeconds(1))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(s => SearchkeyChanged(s));

            ScanBarcodeCommand = new AsyncCommand(ScanBarcodeAsync);

            // Collapsing the filter panel also clears any active filters; expanding it changes
            // nothing else.
            ToggleFiltersCommand = new AsyncCommand(() =>
            {
                FiltersExpanded = !FiltersExpanded;
                if (!FiltersExpanded)
                    ClearFilters();
                return Task.CompletedTask;
            });

            // Opens the dashboard in the function menu, built from the same columns, adapter and
            // drilldown manager as the list, so it shows the same filtered data.
            ToggleDashboardCommand = new AsyncCommand(() =>
            {
                ServiceLocator.NavigationService.ShowFunctionMenu(
                    ServiceLocator.DynamicDashboardFactory.CreateDynamicDashboard(
                        ColumnConfig,
                        config.Definitions,
                        ListAdapter,
                        DrilldownManager,
                        Workbook,
                        Context.App,
                        _gridcolumns));
                return Task.CompletedTask;
            });

            // The command parameter is a tuple of adapter row index and map position, which is
            // unpacked and passed to ShowDetailDialog.
            ShowDetailCommand = new AsyncCommand<Tuple<int, Position>>(args =>
            {
                var (m, p) = args;
                return ShowDetailDialog(m, p);
            });

            // The element starts hidden.
            IsVisible = false;
        }

        /// <summary>
        /// Asks for camera permission, opens a scanner page modally and copies each detected
        /// barcode into SearchQuery. Setting SearchQuery then starts the normal throttled search.
        /// </summary>
        private async Task ScanBarcodeAsync()
        {
            // Without camera permission the scanner page is never opened.
            if (!await ServiceLocator.PermissionsService.RequestPermissionAsync<Permissions.Camera>())
                return;

            // Reacts only to changes of DetectedBarcode on the scanner view model and ignores its
            // other property changes.
            void OnDetectedBarcodeChanged(object s, System.ComponentModel.PropertyChangedEventArgs e)
            {
                if (s is BarcodeScannerPageViewModel vm && e.PropertyName == nameof(BarcodeScannerPageViewModel.DetectedBarcode))
                {
                    SearchQuery = vm.DetectedBarcode;
                }
            }
            BarcodeScannerPageViewModel pageVM = new BarcodeScannerPageViewModel();
            pageVM.PropertyChanged += OnDetectedBarcodeChanged;

            ServiceLocator.NavigationService.ContentPushModal(pageVM);
        }

        /// <summary>
        /// Builds the list adapter for this config off the calling thread, then the drilldown
        /// manager over it. Both must exist before LoadContentInternal, LoadTableData or any filter
        /// call, which use them without null checks.
        /// </summary>
        public async Task InitAsync()
        {
            ListAdapter =
                await Task.Run(() => (IListAdapter2)WorkbookListAdapter2.FromAppConfig(
                    Config,
                    Context.AppConfig,
                    XlsManager.Workbook));

            DrilldownManager = new ListDrilldownManager(Workbook, ListAdapter, ColumnConfig);
        }

        /// <summary>
        /// Reloads the table including drilldown by default and logs any failure to telemetry
        /// instead of letting it reach callers such as the message handler.
        /// </summary>
        public async Task ReloadDataAsync(bool reloadDrilldown = true)
        {
            try
            {
                await ReloadTableDataAsync(reloadDrilldown);
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.TrackError(ex);
            }
        }

        /// <summary>
        /// Turns every row the adapter reports as visible into a RowResultItem2 on a worker thread,
        /// with per-column native values, display texts and background colors keyed by column id. A
        /// failing row is logged and left out while the rest continue. Cancellation is checked
        /// before the work, per row, and after the loop.
        /// </summary>
        public async Task<List<RowResultItem2>> LoadTableData(bool reloadDrilldown, CancellationToken cancellationToken = default)
        {
            // retrieve list data
            cancellationToken.ThrowIfCancellationRequested();
            // Sets the list's sheet as active before reading cells, because other elements may
            // have switched it.
            XlsManager.SetActiveSheetByName(_sheetName);
            // The user location is fetched once before the loop and reused for every row's
            // distance.
            Position? userLocation = await GetUserLocationAsync();
            List<RowResultItem2> res = new List<RowResultItem2>();
            await Task.Run(() =>
            {
                foreach (int rowIndex in ListAdapter.EnumerateVisibleRows())
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Turns the adapter row index into the sheet row number: adapter row 0 becomes
                    // 2 when a header row exists and 1 when it does not.
                    int resultRowIndex = rowIndex + (IsHeaderAvailable ? 2 : 1);

                    try
                    {
                        RowResultItem2 resultItem = new RowResultItem2(rowIndex)
                        {
                            IResultRowIndex = resultRowIndex,
                            BChecked = false
                        };

                        // Location columns are 1-based in config, so 1 is subtracted for the
                        // adapter. A row gets a position only when both cells convert to numbers.
                        if (LocationColumns != null)
                        {
                            double? longitude = Workbook.TryConvertToDouble(Workbook.GetCellValue(ListAdapter.GetCell(rowIndex, LocationColumns.LatitudeColumn - 1)));
                            double? latitude = Workbook.TryConvertToDouble(Workbook.GetCellValue(ListAdapter.GetCell(rowIndex, LocationColumns.LongituteColumn - 1)));

                            if (longitude != null && latitude != null)
                            {
                                Position pos = new Position(longitude.Value, latitude.Value);
                                resultItem.ColPosition = pos;
                                resultItem.Location = pos;
                                // Distance stays 0 when the user location is unknown.
                                resultItem.ColDistance = 0;
                                if (userLocation != null)
                                {
                                    // Distance in kilometres rounded to one decimal, e.g. 3.46 km
                                    // becomes 3.5.
                                    resultItem.ColDistance = Math.Round(
                                        ServiceLocator.LocationService.GetDistance(userLocation.Value, pos).Kilometers, 1);
                                }
                            }
                        }

                        // add grid values and texts to datarow
                        foreach (ColumnInformation column in _gridcolumns)
                        {
                            object gridValue = null;
                            string gridText = null;
                            ElementColor? cellBackground = null;

                            // Distance columns take the value computed above instead of a cell;
                            // other columns are read through the adapter only when they map to
                            // one.
                            if (column.Type == ColumnType.Distance)
                            {
                                gridValue = resultItem.ColDistance;
                                double temp = resultItem.ColDistance;
                                gridText = temp.ToString();
                            }
                            else if (column.AdapterIndex != null)
                            {
                                SheetCell cell =
                                    ListAdapter.GetCell(rowIndex, column.AdapterIndex.Value);
                                gridValue = Workbook.GetCellValue(cell);
                                gridText = Workbook.GetCellText(cell);
                                if (UseCellBackgroundColors)
                                {
                                    cellBackground = Workbook.GetCellBackgroundColor(cell);
                                }
                            }

                            if (column.Type == ColumnType.Image)
                                gridText = ImageUrlPrefix + gridText;

                            resultItem.NativeValues[column.Id] = gridValue;
                            resultItem.DisplayTexts[column.Id] = gridText;
                            // Each column id always gets an entry, even when it has no cell, with
                            // Transparent as the default background.
                            resultItem.BackgroundColors[column.Id] = cellBackground ?? ElementColor.Transparent;
                        }

                        res.Add(resultItem);
                    }
                    catch (Exception ex)
                    {
                        ServiceLocator.TelemetryService.TrackError(ex);
                    }
                }
            });

            cancellationToken.ThrowIfCancellationRequested();

            // Asks the drilldown manager to reload so its filter items reflect the freshly read
            // data.
            if (reloadDrilldown)
            {
                DrilldownManager.ReloadAsync();
            }

            cancellationToken.ThrowIfCancellationRequested();

            return res;
        }

        /// <summary>
        /// Returns null when the list has no location columns or location permission was denied
        /// earlier. A cached location is used first. If there is none, a fresh location is awaited;
        /// if there is one, a refresh is started in the background.
        /// </summary>
        private async Task<Position?> GetUserLocationAsync()
        {
            Position? userLocation = null;
            if (LocationColumns != null && !Context.AppViewModel.LocationPermissionsDenied)
            {
                userLocation = await ServiceLocator.LocationService.GetCachedLocationAsync();

                // The permission result is saved on the app view model, so once it is denied later
                // lists skip location entirely.
                Context.AppViewModel.LocationPermissionsDenied = !await ServiceLocator.LocationService.LocationPermissionsGrantedAsync();

                if (!Context.AppViewModel.LocationPermissionsDenied)
                {
                    if (userLocation == null)
                    {
                        userLocation = await ServiceLocator.LocationService.GetUserLocationAsync();
                    }
                    else
                    {
                        // A cached location is returned right away while a new fix is fetched
                        // without waiting, so the next load can use a fresher cache.
                        ServiceLocator.LocationService.GetUserLocationAsync().FireAndForgetSafeAsync();
                    }
                }
            }

            return userLocation;
        }

        /// <summary>
        /// Default does nothing; subclasses override it to add entries to the function menu.
        /// </summary>
        public virtual Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike ReloadDataAsync, exceptions from the table reload propagate to the caller here.
        /// </summary>
        public override async Task ReloadAsync(CancellationToken cancellationToken = default)
        {
            await base.ReloadAsync(cancellationToken);

            await ReloadTableDataAsync(true, cancellationToken);
        }
        /// <summary>
        /// Adds the 1-based config indexes of the configured search columns and of all drilldown
        /// columns to the set, so that AddColumns can give them grid columns even when they are not
        /// shown in the list. The set removes duplicates; subclasses can override this to add more.
        /// </summary>
        protected virtual void GetAdditionalColumns(HashSet<int> columns)
        {
            // configured search columns
            List<int> searchColumns = Config.Definitions["searchcolumns"].ToList(x => x.ToInt().Value);
            if (searchColumns != null)
            {
                foreach (int item in searchColumns)
                {
                    columns.Add(item);
                }
            }

            // Drilldown columns
            List<int> drilldownColumns = ColumnConfig
                .Where(x => x.DrilldownPosition != null)
                .OrderBy(x => x.DrilldownPosition.Value)
                .Select(x => int.Parse(x.Index))
                .ToList();

            if (drilldownColumns != null)
            {
                foreach (int item in drilldownColumns)
                {
                    columns.Add(item);
                }
            }
        }

        /// <summary>
        /// Builds the list's content in a fixed order. Columns must exist before the extra columns,
        /// search columns and filters that look them up by adapter index, and all of them need the
        /// adapter and drilldown manager from InitAsync. It finally picks the dashboard view only
        /// when StartWithDashboard is set and a dashboard was actually created.
        /// </summary>
        protected async Task LoadContentInternal()
        {
            ConfigureFilterButtons();

            XlsManager.SetActiveSheetByName(_sheetName);
            CreateColumns();

            HashSet<int> additionalColumns = new HashSet<int>();

            GetAdditionalColumns(additionalColumns);

            AddColumns(additionalColumns);

            InitSearchColumns();

            Filters = await CreateListFiltersAsync();
            // New filter view models start with nothing active, so the flag is reset to match.
            FiltersActive = false;

            // The barcode button appears only when at least one grid column is of barcode type.
            ShowBarcodeButton = _gridcolumns.Any(x => x.Type == ColumnType.Barcode);

            IApplicationPage page = Context.PageViewModel;

            if (page != null && page.HasDynamicDashboard(DrilldownManager))
            {
                // The inline dashboard is created when the dashboard does not go to the function
                // menu, or when the list must start on it.
                if (!ShowDashboardInFunctionMenu || StartWithDashboard)
                {
                    DashboardViewModel = ServiceLocator.DynamicDashboardFactory.CreateDynamicDashboardViewModel(
                        ColumnConfig,
                        Config.Definitions,
                        ListAdapter,
                        DrilldownManager,
                        Workbook,
                        Context.App,
                        _gridcolumns);
                }
            }

            SetCurrentView(StartWithDashboard && DashboardViewModel != null ? ListViewType.Dashboard : ListViewType.Content);
        }

        /// <summary>
        /// Uses the "searchcolumns" definition when it has entries, matching each 1-based index to
        /// the grid column with adapter index one lower and skipping indexes without a column.
        /// Otherwise every list-positioned column that is not an image is searched.
        /// </summary>
        private void InitSearchColumns()
        {
            // Search Column configuration
            List<int> searchColumns = Config.Definitions["searchcolumns"].ToList(x => x.ToInt().Value);
            if (searchColumns != null && searchColumns.Any())
            {
                List<ColumnInformation> ret = new List<ColumnInformation>();
                foreach (int columnIndex in searchColumns)
                {
                    ColumnInformation c =
                        _gridcolumns.FirstOrDefault(x => x.AdapterIndex == columnIndex - 1);

                    if (c != null)
                    {
                        ret.Add(c);
                    }
                }

                SearchColumns = ret;
            }
            else
            {
                SearchColumns = _gridcolumns
                    .Where(x => x.Config.ListPosition != null && x.Type != ColumnType.Image).ToList();
            }
        }

        /// <summary>
        /// For each 1-based index not yet in the grid, adds a bare column whose config holds only
        /// that index, e.g. index 5 gives a column with adapter index 4. Such columns are read into
        /// row data but have no list or detail position.
        /// </summary>
        private void AddColumns(HashSet<int> additionalColumns)
        {
            // add additional columns
            foreach (int columnIndex in additionalColumns)
            {
                if (!_gridcolumns.Any(x => x.AdapterIndex == columnIndex - 1))
                {
                    ColumnInformation gridColumn = new ColumnInformation(new Shared.DAL.Configuration.XmlModel.AppColumn()
                    { Index = columnIndex.ToString(CultureInfo.InvariantCulture) }, ListAdapter);
                    _gridcolumns.Add(gridColumn);
                }
            }
        }

        /// <summary>
        /// Fills the list and grid columns from columns that have a ListPosition, and the detail
        /// columns from those with a DetailPosition, each sorted by position. A column can be in
        /// both sets. With no column config every set stays empty.
        /// </summary>
        private void CreateColumns()
        {
            // creating lists of relevant columns
            if (ColumnConfig != null)
            {
                foreach (Shared.DAL.Configuration.XmlModel.AppColumn column in ColumnConfig
                             .Where(x => x.ListPosition != null)
                             .OrderBy(x => x.ListPosition.Value))
                {
                    ColumnInformation c = new ColumnInformation(column, ListAdapter);
                    _listColumns.Add(c);
                    _gridcolumns.Add(c);
                }

                foreach (Shared.DAL.Configuration.XmlModel.AppColumn column in ColumnConfig
                             .Where(x => x.DetailPosition != null)
                             .OrderBy(x => x.DetailPosition.Value))
                {
                    DetailColumnInformation c = new DetailColumnInformation(column, ListAdapter);
                    _detailColumns.Add(c);
                }
            }
        }

        /// <summary>
        /// The filter and dashboard toggle buttons follow their config flags only when at least one
        /// column has a DrilldownPosition; without drilldown columns both stay hidden.
        /// </summary>
        private void ConfigureFilterButtons()
        {
            List<int> drilldownColumns = ColumnConfig
                .Where(x => x.DrilldownPosition != null)
                .OrderBy(x => x.DrilldownPosition.Value)
                .Select(x => int.Parse(x.Index))
                .ToList();

            if (drilldownColumns != null && drilldownColumns.Any())
            {
                ToggleFiltersVisible = Config.ShowFilterButton;

                ToggleDashboardVisible = Config.ShowDashboardButton;
            }
            else
            {
                ToggleFiltersVisible = false;

                ToggleDashboardVisible = false;
            }
        }

        /// <summary>
        /// Switches between the list and dashboard views; any type other than Content counts as the
        /// dashboard here.
        /// </summary>
        public void ToggleCurrentView()
        {
            if (CurrentViewType == ListViewType.Content)
            {
                SetCurrentView(ListViewType.Dashboard);
            }
            else
            {
                SetCurrentView(ListViewType.Content);
            }
        }

        /// <summary>
        /// Updates the view and the toggle icon together so the icon always shows the other view's
        /// glyph.
        /// </summary>
        public void SetCurrentView(ListViewType viewType)
        {
            CurrentViewType = viewType;
            ToggleDashboardIcon = viewType == ListViewType.Content ? "\ue901" : "\ue606";
        }

        /// <summary>
        /// Runs on the captured context after the search throttle. Any search change returns to the
        /// list view and re-evaluates filters, which also refreshes the record count.
        /// </summary>
        private void SearchkeyChanged(string aSearchkey)
        {
            ServiceLocator.TelemetryService.Log(TelemetryLevel.Verbose, aSearchkey);

            try
            {
                SetCurrentView(ListViewType.Content);

                UpdateFilters();
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.TrackError(ex);
            }
        }

        /// <summary>
        /// Applies a filter action: it may clear all filters, then finds the target column by
        /// config index or by case-insensitive header text (index takes precedence). An empty value
        /// clears that column's filter; otherwise the value is matched against the drilldown items
        /// and set. Does nothing when no column with an adapter index is found.
        /// </summary>
        public async void ApplyFilter(Shared.DAL.Configuration.XmlModel.Actions.FilterListAction filter)
        {
            // This check sits outside the try, so a null filter is not sent to telemetry.
            if (filter == null)
                throw new ArgumentNullException(nameof(filter));

            try
            {
                if (filter.ClearFilters)
                    DrilldownManager.ClearAllFilters();

                ColumnInformation column = null;

                if (filter.ColumnIndex != null)
                {
                    column = _gridcolumns.FirstOrDefault(x => x.Config.Index == filter.ColumnIndex);
                }
                else if (filter.ColumnCaption != null)
                {
                    column = _gridcolumns.FirstOrDefault(x =>
                        string.Equals(x.GetHeaderText(), filter.ColumnCaption, StringComparison.OrdinalIgnoreCase));
                }

                if (column?.AdapterIndex == null)
                    return;

                if (string.IsNullOrEmpty(filter.Value))
                {
                    DrilldownManager.ClearFilter(column.AdapterIndex.Value);
                }
                else
                {
                    // Items are compared by their invariant-culture string form, ignoring case, so
                    // "yes" matches an item whose value is "Yes". When nothing matches, null is
                    // passed to SetFilter.
                    object value = DrilldownManager.GetItems(column.AdapterIndex.Value)
                        .FirstOrDefault(x => string.Equals(Convert.ToString(x.Value, CultureInfo.InvariantCulture), filter.Value, StringComparison.OrdinalIgnoreCase))?.Value;

                    DrilldownManager.SetFilter(column.AdapterIndex.Value, value);
                }

                await DrilldownManager.ReloadAsync();
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.TrackError(ex);
            }
        }

        /// <summary>
        /// Does nothing when no filter is active; otherwise removes all drilldown filters and
        /// starts a reload.
        /// </summary>
        protected void ClearFilters()
        {
            if (FiltersActive == false)
                return;

            DrilldownManager.ClearAllFilters();
            DrilldownManager.ReloadAsync();
        }

        /// <summary>
        /// Central update after search or drilldown changes. It records whether the filter values
        /// changed since the last call, syncs FiltersActive and keeps the panel expanded while
        /// filters are active. When filters changed outside the list view, it may switch to the
        /// list, asking the user once if neither the config nor the saved settings decide. It ends
        /// with the subclass hook and the record count.
        /// </summary>
        private async void UpdateFilters()
        {
            try
            {
                List<object> filterValues = DrilldownManager.GetFilteredColumns().Select(x => DrilldownManager.GetFilter(x)).ToList();

                // Compares the filter values in column order; for example [A] followed by [A, B]
                // counts as a change, while the very first call never does.
                bool filtersChanged = _oldFilterValues != null && !filterValues.SequenceEqual(_oldFilterValues);

                _oldFilterValues = filterValues;

                FiltersActive = DrilldownManager.GetFilteredColumns().Any();

                if (FiltersActive)
                {
                    FiltersExpanded = true;
                }

                await Task.Yield(); // needs to run
                await Task.Yield(); // needs to run

                if (filtersChanged && CurrentViewType != ListViewType.Content)
                {
                    Domain.AppResource.ResourceSettings settings =
                        await ServiceLocator.ResourceSettingsService.GetSettingsAsync(Context.App.Id);

                    // The config value takes precedence over the per-app stored setting; only when
                    // both are null is the user asked.
                    bool? showList = ShowListWhenFiltering ?? settings.ShowListWhenFiltering;

                    if (showList == null)
                    {
                        switch (await ServiceLocator.MessageDialogService.ShowMessageDialogAsync(
                                    Strings.ListFilteringShowList, Strings.ListFilteringShowListPrompt, Strings.Yes,
                                    Strings.No))
                        {
                            case MessageDialogResult.Yes:
                                settings.ShowListWhenFiltering = true;
                                break;
                            case MessageDialogResult.No:
                                settings.ShowListWhenFiltering = false;
                                break;
                        }
                        // The answer is saved per app so that later filter changes use it without
                        // asking; if the dialog returns neither Yes nor No, the setting stays null
                        // and the user is asked again next time.
                        await ServiceLocator.ResourceSettingsService.SetSettingsAsync(Context.App.Id, settings);
                        showList = settings.ShowListWhenFiltering;
                    }

                    if (showList == true)
                    {
                        SetCurrentView(ListViewType.Content);
                    }
                }

                await UpdateFiltersOverrideAsync();

                UpdateRecordCount();
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.TrackError(ex);
            }
        }

        /// <summary>
        /// The count is visible only while filtering or searching. Exactly one record uses the
        /// singular text; otherwise the count is formatted with group separators, e.g. 1234 becomes
        /// "1,234" in an English culture.
        /// </summary>
        private void UpdateRecordCount()
        {
            RecordCountVisible = FiltersActive || !string.IsNullOrEmpty(SearchQuery);

            int displayCount = DisplayedRecordsCount();

            RecordCountText = displayCount == 1
                ? Strings.ListRowCountOne
                : string.Format(Strings.ListRowCountMany, displayCount.ToString("N0"));
        }

        /// <summary>
        /// Row predicate for subclasses: a non-blank search must match at least one search column,
        /// and every active filter on a column with a grid column must equal the row's native
        /// value. Filtered columns without a grid column are ignored.
        /// </summary>
        protected bool FilterRow(RowResultItem2 row)
        {
            if (row == null)
                throw new ArgumentNullException(nameof(row));

            // search match
            if (!string.IsNullOrWhiteSpace(SearchQuery) && !ApplySearchWhileFiltering(row))
            {
                return false;
            }

            // verify all active filters
            List<int> filteredColumns = DrilldownManager.GetFilteredColumns().ToList();

            if (filteredColumns.Any())
            {
                foreach (int column in filteredColumns)
                {
                    ColumnInformation columnInformation =
                        _gridcolumns.FirstOrDefault(x => x.AdapterIndex == column);

                    if (columnInformation != null)
                    {
                        // A missing value leaves rowValue null, which is then compared to the
                        // filter value like any other.
                        row.NativeValues.TryGetValue(columnInformation.Id, out object rowValue);
                        object filterValue = DrilldownManager.GetFilter(column);

                        if (!ObjectComparer.Default.Equals(rowValue, filterValue))
                            return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Substring search over the display texts of the search columns, ignoring case; columns
        /// without text never match, and with no search columns no row matches.
        /// </summary>
        private bool ApplySearchWhileFiltering(RowResultItem2 row)
        {
            foreach (ColumnInformation columnInformation in SearchColumns)
            {
                row.DisplayTexts.TryGetValue(columnInformation.Id, out string dataString);
                if (dataString?.IndexOf(SearchQuery, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates a detail dialog for the row, passing the detail columns, the image prefix and
        /// callbacks for editing and for refreshing linked Excel content, then shows it. Any
        /// failure is logged and reported to the user in an error dialog.
        /// </summary>
        public async Task ShowDetailDialog(int adapterIndex, Position position)
        {
            // show dialog
            try
            {
                IDetailsDialog dialog = ServiceLocator.DialogFactory.CreateDetailsDialog<TConfig, TConfigDefaults>(Context, XlsManager, ListAdapter);
                await dialog.InitAsync(adapterIndex, position, _detailColumns,
                    ImageUrlPrefix, ShowEditDialogAsync, RefreshLinkedExcelContent);

                await Context.AppViewModel.ShowDetailDialog(dialog);
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.Log(TelemetryLevel.Error, nameof(ShowDetailDialog), ex);
                await ServiceLocator.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
            }
        }

        /// <summary>
        /// Like ShowDetailDialog but opens the edit dialog for the row; it is also passed to the
        /// detail dialog as its edit callback.
        /// </summary>
        public async Task ShowEditDialogAsync(int adapterIndex)
        {
            try
            {
                // show dialog
                IEditDialog dialog = ServiceLocator.DialogFactory.CreateEditDialog<TConfig, TConfigDefaults>(Context, XlsManager, ListAdapter);

                dialog.Init(adapterIndex, _detailColumns, RefreshLinkedExcelContent);

                await Context.AppViewModel.ShowDetailDialog(dialog);
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.Log(TelemetryLevel.Error, "ShowEditDialog", ex);
                ServiceLocator.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
            }
        }

        /// <summary>
        /// Opens the add dialog for a new row. The try covers only creating, initializing and
        /// starting the dialog; errors inside the returned task reach the caller.
        /// </summary>
        public Task ShowAddDialogAsync()
        {
            try
            {
                // show dialog
                IAddDialog dialog = ServiceLocator.DialogFactory.CreateAddDialog<TConfig, TConfigDefaults>(Context, XlsManager, ListAdapter);
                dialog.Init(_detailColumns, RefreshLinkedExcelContent);
                return Context.AppViewModel.ShowDetailDialog(dialog);
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.Log(TelemetryLevel.Error, "ShowAddDialog", ex);
                ServiceLocator.MessageDialogService.ShowMessageDialogAsync(Strings.Error, ErrorMessageHandler.GetErrorMessage(ex));
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Callback for dialogs after they change data, so the page's Excel content recalculates;
        /// the name indicates the refresh is throttled.
        /// </summary>
        private void RefreshLinkedExcelContent()
        {
            Context.PageViewModel.ExcelContent.RefreshResultThrottled();
        }

        /// <summary>
        /// Builds one filter view model per drilldown column, in DrilldownPosition order, on a
        /// worker thread, using the grid column whose adapter index is the 1-based config index
        /// minus one. Columns without a match are skipped; a failing column is logged and the
        /// others continue.
        /// </summary>
        private async Task<List<ListFilterViewModel>> CreateListFiltersAsync()
        {
            List<ListFilterViewModel> result = new List<ListFilterViewModel>();
            try
            {
                List<int> drillDownColumns = ColumnConfig
                    .Where(x => x.DrilldownPosition != null)
                    .OrderBy(x => x.DrilldownPosition.Value)
                    .Select(x => int.Parse(x.Index))
                    .ToList();

                if (drillDownColumns != null)
                {
                    await Task.Run(() =>
                    {
                        foreach (int columnIndex in drillDownColumns)
                        {
                            try
                            {
                                ColumnInformation columnInformation =
                                    _gridcolumns.FirstOrDefault(x => x.AdapterIndex == columnIndex - 1);

                                if (columnInformation == null)
                                    continue;

                                // add drilldown column
                                result.Add(new ListFilterViewModel(DrilldownManager, columnInformation, columnInformation.AdapterIndex.Value));
                            }
                            catch (Exception ex)
                            {
                                ServiceLocator.TelemetryService.TrackError(ex);
                            }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                ServiceLocator.TelemetryService.TrackError(ex);
            }
            return result;
        }
    }
}
