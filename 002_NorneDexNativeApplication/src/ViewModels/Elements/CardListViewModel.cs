/*
 * Builds a card list from spreadsheet rows. The first reload loads the list content and applies
 * the configured default sort. Every reload then fetches the rows, filters them, optionally sorts
 * them by one column, maps columns to card fields by position and assigns category colors, and
 * publishes the cards by resetting ItemsSource. The constructor resolves all card appearance
 * settings once, using fallbacks where the config is unset. The function menu adds a sort submenu
 * whose actions change the sort column and reload, and filter updates go through the same reload
 * path.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Spreadsheets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class CardListViewModel : ListViewModel<CardListConfig, ElementDefaults>
    {
        /// <summary>
        /// Guards the one-time content load and default-sort setup in ReloadTableDataAsync; it is
        /// set only after both have run.
        /// </summary>
        private bool _contentLoaded;
        private SortOrder _sortOrder;
        private ColumnInformation _sortColumn;

        public SortOrder SortOrder
        {
            get => _sortOrder;
            set => SetProperty(ref _sortOrder, value);
        }

        public ColumnInformation SortColumn
        {
            get => _sortColumn;
            set => SetProperty(ref _sortColumn, value);
        }

        public bool UseRoundImages { get; }
        public ElementColor CardColor { get; }
        public ElementThickness CardPadding { get; }
        public int? CategoryColumn { get; }
        public double CategoryWidth { get; }
        public ElementColor[] CategoryColorPalette { get; }
        public ElementColor TitleTextColor { get; }
        public ElementColor InfoTextColor { get; }
        public double ImageWidth { get; }
        public double ImageHeight { get; }
        public ImageAspect ImageFillMode { get; }
        public CardListTemplate CardTemplate { get; }

        /// <summary>
        /// Replaced wholesale through Reset on every reload rather than edited item by item.
        /// </summary>
        public ResetCollection<CardListItemViewModel> ItemsSource { get; } = new ResetCollection<CardListItemViewModel>(null);

        public CardListViewModel(CoreElementContext<CardListConfig, ElementDefaults> elementContext, IXlsManager xls, CardListConfig config)
            : base(elementContext, xls, config)
        {
            // The WorkOrders content type forces the HorizontalPriorityOrders template and ignores
            // CardListCardTemplate. Any other type uses the configured template, or the enum's
            // default value when none is set.
            var contentType = ExcelContentTypeFactory.FromString(Config.ContentType);
            CardTemplate = contentType == ExcelContentType.WorkOrders
                ? CardListTemplate.HorizontalPriorityOrders
                : Config.CardListCardTemplate.GetValueOrDefault();

            CardColor = Config.CardListCardColor ?? ElementColor.White;
            CardPadding = Config.CardListCardPadding ?? new ElementThickness(10);
            CategoryColumn = Config.CardListCategoryColumn;
            CategoryWidth = Config.CardListCategoryWidth ?? 15;
            CategoryColorPalette = Config.CardListCategoryColorPalette;
            // An empty configured palette is replaced as well, which keeps the modulo in
            // ReloadTableDataAsync from dividing by zero.
            if (CategoryColorPalette == null || CategoryColorPalette.Length == 0)
            {
                CategoryColorPalette = new[]
                {
                    ElementColor.FromHex("#EDAD52"),
                    ElementColor.FromHex("#3CC795"),
                    ElementColor.FromHex("#EC7063"),
                    ElementColor.FromHex("#21BADA"),
                };
            }

            // Only the Horizontal template falls back to white text. Every other template,
            // including HorizontalPriorityOrders, gets black titles and grey info text.
            TitleTextColor = Config.CardListTitleTextColor
                             ?? (CardTemplate == CardListTemplate.Horizontal
                                 ? ElementColor.White
                                 : ElementColor.Black);
            InfoTextColor = Config.CardListInfoTextColor
                            ?? (CardTemplate == CardListTemplate.Horizontal
                                ? ElementColor.White
                                : ElementColor.FromHex("#9F9F9F"));

            ImageWidth = Config.CardListImageWidth ?? 60;
            ImageHeight = Config.CardListImageHeight ?? 150;
            ImageFillMode = Config.CardListImageFillMode ?? ImageAspect.AspectFill;
            UseRoundImages = Config.UseRoundImages;

            // Wraps the synchronous ToggleCurrentView in an already completed task to satisfy
            // AsyncCommand.
            ToggleDashboardCommand = new AsyncCommand(() =>
            {
                ToggleCurrentView();
                return Task.CompletedTask;
            });
        }

        public override async Task ReloadTableDataAsync(bool reloadDrilldown, CancellationToken cancellationToken = default)
        {
            // LoadContentInternal must finish before ListColumns is searched. The default column
            // is matched by its configured Index; if nothing matches, SortColumn becomes null and
            // no sorting happens.
            if (!_contentLoaded)
            {
                await LoadContentInternal();

                if (DefaultSortColumn != null)
                {
                    SortColumn = ListColumns.FirstOrDefault(x => x.Config.Index == DefaultSortColumn);
                    SortOrder = DefaultSortOrder;
                }

                _contentLoaded = true;
            }

            var reg = await LoadTableData(reloadDrilldown, cancellationToken);
            // Filtering runs before sorting, so only visible rows are ordered.
            reg = reg.Where(FilterRow).ToList();

            if (SortColumn != null)
            {
                // Rows are ordered by their native values using ObjectComparer.Default. LINQ
                // ordering is stable, so rows with equal keys keep their loaded order.
                reg = SortOrder == SortOrder.Ascending
                    ? reg.OrderBy(x => x.NativeValues[SortColumn.Id], ObjectComparer.Default).ToList()
                    : reg.OrderByDescending(x => x.NativeValues[SortColumn.Id], ObjectComparer.Default).ToList();
            }

            // Card fields are picked by position. The first three non-drilldown columns become
            // priority, description and status, and the first drilldown column becomes location.
            // For example, columns [A, Drill, B, C] give priority A, description B, status C and
            // location Drill. Positions that don't exist yield null texts.
            var priorityColumn = ListColumns.Where(x => x.Type != ColumnType.Drilldown).ElementAtOrDefault(0);
            var descriptionColumn = ListColumns.Where(x => x.Type != ColumnType.Drilldown).ElementAtOrDefault(1);
            var statusColumn = ListColumns.Where(x => x.Type != ColumnType.Drilldown).ElementAtOrDefault(2);
            var locationColumn = ListColumns.Where(x => x.Type == ColumnType.Drilldown).ElementAtOrDefault(0);

            var defaultColor = ElementColor.FromHex("#09679B");
            // Rebuilt on each reload and case-insensitive, so "High" and "high" share a color.
            // Colors follow the order in which categories first appear in the current filtered and
            // sorted rows.
            var colorPalette = new Dictionary<string, ElementColor>(StringComparer.OrdinalIgnoreCase);
            var items = new List<CardListItemViewModel>();
            foreach (var row in reg)
            {
                var priority = priorityColumn != null ? row.DisplayTexts[priorityColumn.Id] : null;
                var description = descriptionColumn != null ? row.DisplayTexts[descriptionColumn.Id] : null;
                var status = statusColumn != null ? row.DisplayTexts[statusColumn.Id] : null;
                var location = locationColumn != null ? row.DisplayTexts[locationColumn.Id] : null;

                var categoryColor = defaultColor;
                if (CategoryColumn.HasValue)
                {
                    // CategoryColumn is one-based in the config while the adapter index is
                    // zero-based, hence the minus one.
                    var categoryCell = ListAdapter.GetCell(row.AdapterIndex, CategoryColumn.Value - 1);
                    var categoryText = Workbook.GetCellText(categoryCell);
                    if (!colorPalette.TryGetValue(categoryText, out categoryColor))
                    {
                        // New categories take palette entries in turn. With the four default
                        // colors, the fifth distinct category sees Count 4, and 4 % 4 = 0 gives it
                        // the first color again.
                        categoryColor = CategoryColorPalette[colorPalette.Count % CategoryColorPalette.Length];
                        colorPalette[categoryText] = categoryColor;
                    }
                }

                items.Add(new CardListItemViewModel(
                    row,
                    priority,
                    description,
                    status,
                    CardColor,
                    CardPadding,
                    categoryColor,
                    location,
                    ImageFillMode,
                    CategoryWidth,
                    ImageWidth,
                    ImageHeight,
                    TitleTextColor,
                    InfoTextColor,
                    locationColumn != null)
                {
                    UseRoundImage = UseRoundImages,
                });
            }

            // Publishes the complete list in one reset.
            ItemsSource.Reset(items, true);
        }

        public override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            await base.PrepareFunctionMenuAsync(page);

            // The submenu page is built by this callback, so the check icons reflect the sort
            // column at the time the callback runs.
            page.Items.Add(new SubMenuFunctionActionViewModel(Strings.ListSort, "\uF15D", ElementColor.FromHex("#8DC146"), () =>
            {
                DefaultFunctionPageViewModel ret = new DefaultFunctionPageViewModel { Title = Strings.ListSort };

                foreach (ColumnInformation columnInfo in ListColumns)
                {
                    ret.Items.Add(new DefaultFunctionActionViewModel(
                        columnInfo.GetHeaderText(),
                        ReferenceEquals(_sortColumn, columnInfo) ? "\uE619" : "\uE61A",
                        ElementColor.FromHex("#8DC146"),
                        async () =>
                        {
                            // Tapping the current column clears sorting, and tapping another
                            // column selects it. The order is always reset to ascending, so
                            // descending only comes from DefaultSortOrder. The fields are written
                            // directly, bypassing SetProperty, so no change notification is raised
                            // for SortColumn or SortOrder.
                            if (!ReferenceEquals(_sortColumn, columnInfo))
                            {
                                _sortColumn = columnInfo;
                            }
                            else
                            {
                                _sortColumn = null;
                            }

                            _sortOrder = SortOrder.Ascending;
                            await ReloadTableDataAsync(false);
                        }));
                }

                return ret;
            }));
        }

        /// <summary>
        /// Counts the filtered cards shown, not the rows loaded.
        /// </summary>
        protected override int DisplayedRecordsCount() => ItemsSource.Count;

        /// <summary>
        /// A filter change rebuilds the cards without reloading drilldown data.
        /// </summary>
        protected override Task UpdateFiltersOverrideAsync() => ReloadTableDataAsync(false);
    }
}
