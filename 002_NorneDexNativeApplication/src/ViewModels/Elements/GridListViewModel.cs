/*
 * Shows list rows in a grid and builds its function menu. The first reload loads the grid's
 * content once. Every reload then fetches rows, filters them and resets ItemsSource, which is also
 * the displayed record count. Settings come from the config, and unset values take fixed defaults.
 * The menu offers two submenus, one for choosing columns and one for grouping. The view takes part
 * by setting the delegate properties, which supply the current group column, react to column
 * toggles and run after content loads. An unset delegate is simply skipped.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Support;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.Views;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList;
using NorneDex.Native.Application.Themes;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.Lists;
using NorneDex.Native.Application.Util;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class GridListViewModel : ListViewModel<GridListConfig, ElementDefaults>
    {
        /// <summary>
        /// Set after the first LoadContentAsync call, so content loads only once per instance. The
        /// flag is set even if loading threw, because LoadContentAsync catches and logs the error.
        /// </summary>
        private bool _contentLoaded;
        public bool AllowLineBreak { get; set; }
        public bool CollapseGroups { get; set; }
        public string GroupColumn { get; set; }

        public int FrozenRowsCount { get; set; }

        public int FrozenColumnsCount { get; set; }

        public bool HorizontalScrolling { get; set; }

        public bool ShowColumnHeader { get; set; }

        public double RowHeight { get; set; }

        public int DisplayRecordsCount { get; set; }
        public GridTheme GridTheme { get; }

        public Func<string> RequestGroupColumnNameAction { get; set; }

        public Action BeforeLoadingDataAction { get; set; }

        public Action<ColumnInformation> OnColumnToggleInGroupByFunctionMenuAction { get; set; }

        public Action OnResetColumnsSelectionInGroupByFunctionMenuAction { get; set; }

        public Action<bool> OnColumnToggleInColumnChooseFunctionMenuAction { get; set; }

        public ResetCollection<RowResultItem2> ItemsSource { get; } = new(null!);

        /// <summary>
        /// Applies defaults for unset config values: no line breaks, groups collapsed, no frozen
        /// rows or columns, horizontal scrolling on, column header shown and a row height of 50.
        /// </summary>
        public GridListViewModel(CoreElementContext<GridListConfig, ElementDefaults> elementContext, IXlsManager xls, GridListConfig config) : base(elementContext, xls, config)
        {
            AllowLineBreak = config.AllowLineBreak ?? false;
            CollapseGroups = config.CollapseGroups ?? true;
            FrozenRowsCount = config.FrozenRowsCount ?? 0;
            FrozenColumnsCount = config.FrozenColumnsCount ?? 0;
            GroupColumn = config.GroupColumn;
            HorizontalScrolling = config.HorizontalScrolling ?? true;
            ShowColumnHeader = config.ShowColumnHeader ?? true;
            RowHeight = config.RowHeight ?? 50;
            // Only the exact lowercase string "dark" selects the dark theme. Null or any other
            // value, such as "Dark", gives the light theme.
            GridTheme = config.GridTheme == "dark" ? (GridTheme)new DarkGridTheme() : new LightGridTheme();
            BackgroundColor = GridTheme.BackgroundColor;

            // Wraps the synchronous ToggleCurrentView in an async command by returning an already
            // completed task.
            ToggleDashboardCommand = new AsyncCommand(() =>
                                                      {
                                                          ToggleCurrentView();
                                                          return Task.CompletedTask;
                                                      });
        }

        /// <summary>
        /// Errors from loading are tracked in telemetry and never reach the caller.
        /// BeforeLoadingDataAction runs only if LoadContentInternal succeeds.
        /// </summary>
        private async Task LoadContentAsync()
        {
            try
            {
                await LoadContentInternal();
                BeforeLoadingDataAction?.Invoke();
            }
            catch (Exception e)
            {
                ServiceLocatorCore.TelemetryService.TrackError(e);
            }
        }
        public override async Task ReloadTableDataAsync(bool reloadDrilldown, CancellationToken cancellationToken = default)
        {
            if (!_contentLoaded)
            {
                await LoadContentAsync();
                _contentLoaded = true;
            }
            
            // Rows that FilterRow rejects are dropped before the reset. For example, 10 loaded
            // rows with 3 rejected leave 7 items, which DisplayedRecordsCount then reports.
            var items = (await LoadTableData(reloadDrilldown, cancellationToken)).Where(FilterRow).ToList();
            
            ItemsSource.Reset(items);
        }
        public override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            await base.PrepareFunctionMenuAsync(page);
            // The lambda builds the page only when the submenu is opened, so the page reflects
            // ListColumns at that moment.
            page.Items.Add(new SubMenuFunctionActionViewModel(Strings.GridChooseColumns, "\uE757", ElementColor.FromHex("#8DC146"), () =>
            {
                DefaultFunctionPageViewModel chooseFunctionPage = new()
                {
                    Title = Strings.GridChooseColumns
                };

                foreach (var columnInfo in ListColumns)
                {
                    chooseFunctionPage.Items.Add(
                        new ChooseColumnActionViewModel(
                        columnInfo, OnColumnToggleInColumnChooseFunctionMenuAction));
                }

                return chooseFunctionPage;
            }));

            // Each time it opens, this asks the view for the current group column and marks the
            // matching entry with a different glyph from the rest.
            page.Items.Add(new SubMenuFunctionActionViewModel(Strings.GridGroupBy, "\uE757", ElementColor.FromHex("#8DC146"), () =>
            {
                var groupColumn = RequestGroupColumnNameAction?.Invoke();
                var groupByPage = new DefaultFunctionPageViewModel()
                {
                    Title = Strings.GridGroupBy
                };

                // "None" counts as selected when no group column comes back, and also when
                // RequestGroupColumnNameAction is unset.
                groupByPage.Items.Add(new DefaultFunctionActionViewModel(Strings.GridGroupNone, groupColumn == null ? "\uE619" : "\uE61A", ElementColor.FromHex("#8DC146"), () =>
                                                                                                                                                                                    {
                                                                                                                                                                                        OnResetColumnsSelectionInGroupByFunctionMenuAction?.Invoke();
                                                                                                                                                                                    }));
                foreach (var columnInfo in ListColumns)
                {
                    // The current group column is matched against MappingName, while the entry
                    // shows the header text.
                    groupByPage.Items.Add(new DefaultFunctionActionViewModel(columnInfo.GetHeaderText(), groupColumn == columnInfo.MappingName ? "\uE619" : "\uE61A", ElementColor.FromHex("#8DC146"), () =>
                    {
                        OnColumnToggleInGroupByFunctionMenuAction?.Invoke(columnInfo);
                    }));
                }

                return groupByPage;
            }));
        }

        protected override int DisplayedRecordsCount()
        {
            return ItemsSource.Count;
        }

        /// <summary>
        /// Any filter change reloads the rows without reloading the drilldown.
        /// </summary>
        protected override async Task UpdateFiltersOverrideAsync()
        {
            await ReloadTableDataAsync(false);
        }
    }
}
