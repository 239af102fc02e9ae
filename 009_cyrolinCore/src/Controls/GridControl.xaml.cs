/*
 * A Syncfusion data grid whose columns, sizing, sorting and grouping come from a GridListViewModel
 * binding context. When the context is set, the grid hands the view model callbacks for reading
 * the current group column, preparing for a data load and reacting to group-by and column-chooser
 * menu toggles. Before each load, Init rebuilds the columns from the view model's configuration.
 * UpdateVisibleColumns then works out which columns fit the current width and hides the rest along
 * with the grouped column; it runs after loads, after menu actions and on size changes. The
 * grouping code here always clears the group descriptions before adding one, so it sets at most
 * one group column.
 */
using Syncfusion.SfDataGrid.XForms;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorneDex.Native.Application;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Xls;
using cyrolin.Core.Legacy;
using cyrolin.Core.Legacy.FormEditors;
using cyrolin.Core.Behaviors;
using cyrolin.Core.Model.List;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GridControl : SfDataGrid
    {
        #region Fields
        /// <summary>
        /// Set in OnBindingContextChanged; every other method reads it, so none of them may run
        /// before a binding context is assigned.
        /// </summary>
        private GridListViewModel _castedBindingContext;
        /// <summary>
        /// Init runs before every load, so without this flag each load would subscribe another pair
        /// of tap and resize handlers.
        /// </summary>
        private bool _gridHandlersAttached;
        #endregion
        #region Constructors

        public GridControl ()
        {
            InitializeComponent ();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Replaces the view model's callbacks each time the context changes; a context that is not
        /// a GridListViewModel, including null, throws rather than leaving the grid unwired.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Cast to concrete type
            _castedBindingContext = BindingContext as GridListViewModel
                ?? throw new InvalidCastException("BindingContext expected to be a type of GridListViewModel");

            // Subscribe to binding context events
            _castedBindingContext.RequestGroupColumnNameAction = new Func<string>(
                () => GroupColumnDescriptions?.FirstOrDefault()?.ColumnName);
            // Init becomes the view model's before-load callback, so the view model decides when
            // the columns are rebuilt.
            _castedBindingContext.BeforeLoadingDataAction = new Action(Init);
            _castedBindingContext.OnColumnToggleInGroupByFunctionMenuAction = new Action<ColumnInformation>(OnColumnToggleInGroupByFunctionMenuActionHandler);
            _castedBindingContext.OnResetColumnsSelectionInGroupByFunctionMenuAction = new Action(OnResetColumnsSelectionInGroupByFunctionMenuActionHadler);
            // The flag is passed straight through: true recomputes each column's visibility from
            // the widths, while false only reapplies the current visibility flags and grouping.
            _castedBindingContext.OnColumnToggleInColumnChooseFunctionMenuAction = new Action<bool>(resetVisibility =>
            {
                UpdateVisibleColumns(resetVisibility);
            });
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Clearing grouping and then recomputing brings the previously grouped column back, since
        /// it is no longer hidden for being grouped.
        /// </summary>
        private void OnResetColumnsSelectionInGroupByFunctionMenuActionHadler()
        {
            GroupColumnDescriptions.Clear();
            UpdateVisibleColumns(true);
        }

        private void OnColumnToggleInGroupByFunctionMenuActionHandler(ColumnInformation columnInfo)
        {
            // Groups picked from the menu start collapsed, whereas Init follows the view model's
            // CollapseGroups setting.
            AutoExpandGroups = false;
            GroupColumnDescriptions.Clear();
            GroupColumnDescriptions.Add(new GroupColumnDescription()
            {
                ColumnName = columnInfo.MappingName,
                Converter = new RowResultItem2GroupConverter(columnInfo)
            });

            // Recomputes so the newly grouped column leaves the body and its width is freed for
            // the other columns.
            UpdateVisibleColumns(true);
        }

        private void SetTheme(GridListConfig gridListConfig)
        {
            BackgroundColor = _castedBindingContext.BackgroundColor.ToColor();
            GridStyle = new ConfigGridStyle(gridListConfig, _castedBindingContext.GridTheme);
        }
        #endregion Private Methods

        /// <summary>
        /// Runs before every data load. Columns and the group description are cleared here and the
        /// tap and resize handlers are attached once, but the behavior, sort comparers and sort
        /// description are added again on each run without being removed first.
        /// </summary>
        private void Init()
        {
            Columns.Clear();

            // A null HorizontalScrolling setting counts as enabled; IsHorizontalScrollingEnabled
            // later reads this choice back from ColumnSizer.
            ColumnSizer = _castedBindingContext.Context.ElementConfigurator.Config.HorizontalScrolling == null || (bool)_castedBindingContext.Context.ElementConfigurator.Config.HorizontalScrolling
                ? ColumnSizer.LastColumnFill
                : ColumnSizer.Star;

            GridColumnSizer = new WeightedGridColumnSizer(this);

            // A null ShowColumnHeader setting shows a 40-high header; false collapses the header
            // to zero height.
            HeaderRowHeight = _castedBindingContext.Context.ElementConfigurator.Config.ShowColumnHeader == null ||
                (bool)_castedBindingContext.Context.ElementConfigurator.Config.ShowColumnHeader ? 40 : 0;

            this.SetTheme(_castedBindingContext.Context.ElementConfigurator.Config);

            Behaviors.Add(new CollapseHeaderBehavior
            {
                IsDisabled = _castedBindingContext.DisableAutoCollapseHeader
            });

            foreach (var info in _castedBindingContext.ListColumns)
            {
                // A comparer is registered for every list column, keyed by mapping name, even when
                // the column itself is not built below.
                SortComparers.Add(new Syncfusion.Data.SortComparer()
                {
                    PropertyName = info.MappingName,
                    Comparer = new RowResultItem2ValueComparer(info)
                });

                // Columns missing from the data are skipped unless they are calculated;
                // UpdateVisibleColumns applies the same test, so its widths only count built
                // columns.
                if (info.ColumnExists() || info.FIsCalculated)
                {
                    try
                    {
                        var column = new GridColumnBuilder(info, _castedBindingContext.Context.ElementConfigurator.Config).Build();
                        Columns.Add(column);
                    }
                    catch (Exception ex)
                    {
                        // A column that fails to build is reported and left out, and the rest of
                        // the grid still loads.
                        ServiceLocatorCore.TelemetryService.TrackError(ex, null);
                    }
                }
            }

            if (!_gridHandlersAttached)
            {
                _gridHandlersAttached = true;

                GridTapped += (s, e) =>
                {
                    // Taps whose row data is not a RowResultItem2 do nothing; otherwise the item's
                    // adapter index and column position go to the detail command.
                    if (e.RowData is RowResultItem2 rowItem)
                    {
                        var parameters = new Tuple<int, Position>(rowItem.AdapterIndex, rowItem.ColPosition);
                        _castedBindingContext.ShowDetailCommand.TryExecute(parameters);
                    }
                };

                SizeChanged += (s, e) =>
                {
                    // Scaled widths depend on the control's Width, so each resize reruns the fit
                    // calculation.
                    UpdateVisibleColumns(true);
                };
            }

            // Visibility is computed here, before the configured default sort and grouping below
            // are added.
            UpdateVisibleColumns(true);

            // apply default sorting
            if (_castedBindingContext.DefaultSortColumn != null)
            {
                // DefaultSortColumn is matched against each column's configured index, not its
                // position in ListColumns; no match means no default sort.
                var sortColumn = _castedBindingContext.ListColumns.FirstOrDefault(x => x.Config.Index == _castedBindingContext.DefaultSortColumn);
                if (sortColumn != null)
                {
                    SortColumnDescriptions.Add(new SortColumnDescription()
                    {
                        ColumnName = sortColumn.MappingName,
                        SortDirection = _castedBindingContext.DefaultSortOrder.ToSFData()
                    });
                }
            }

            // Apply grouping
            if (_castedBindingContext.Context.ElementConfigurator.Config.GroupColumn != null)
            {
                var groupingColumn =  _castedBindingContext.ListColumns.FirstOrDefault(x => x.Config.Index == _castedBindingContext.Context.ElementConfigurator.Config.GroupColumn);
                if (groupingColumn != null)
                {
                    GroupColumnDescriptions.Clear();
                    GroupColumnDescriptions.Add(new GroupColumnDescription()
                    {
                        ColumnName = groupingColumn.MappingName,
                        Converter = new RowResultItem2GroupConverter(groupingColumn),
                    });
                }
            }
            // Captions read like "Open (12)": the group key followed by its item count.
            AutoExpandGroups = !_castedBindingContext.CollapseGroups;
            GroupCaptionTextFormat = "{Key} ({ItemsCount})";
        }

        private void UpdateVisibleColumns(bool resetVisibility)
        {
            if (resetVisibility)
            {
                // Running sum of the scaled widths of non-grouped columns, in list order. Example:
                // Width 900 gives a scale of 1.5, so default columns are 150 wide; the fifth
                // brings the sum to 750 and is visible, the sixth reaches 900, is not below Width,
                // and is hidden.
                var totalWidth = 0.0;

                foreach (var info in _castedBindingContext.ListColumns)
                {
                    if (info.ColumnExists() || info.FIsCalculated)
                    {
                        if (!IsColumnGrouped(info))
                        {
                            if (info.FColumnWidth > 0)
                            {
                                totalWidth += ScaleColumnWidth(info.FColumnWidth);
                            }
                            else
                            {
                                totalWidth += ScaleColumnWidth(100); // Default width
                            }
                        }

                        // The sum only grows, so once it passes Width every later non-grouped
                        // column is hidden too, unless horizontal scrolling is enabled; grouped
                        // columns always pass.
                        info.IsVisible = (totalWidth < this.Width) || IsColumnGrouped(info) || IsHorizontalScrollingEnabled();
                    }
                }

                DefaultColumnWidth = ScaleColumnWidth(100); // Default width
            }

            // recheck grouped columns visibility
            foreach (var info in _castedBindingContext.ListColumns)
            {
                // A grouped column is always set visible in the reset pass above, so this can only
                // happen when resetVisibility is false and the flag was set elsewhere; in that
                // case all grouping is dropped.
                if (IsColumnGrouped(info) && !info.IsVisible)
                {
                    GroupColumnDescriptions.Clear();
                }
            }

            foreach (var columnInfo in _castedBindingContext.ListColumns)
            {
                // List columns with no built grid column are skipped.
                var gridColumn = Columns.FirstOrDefault(x => x.MappingName == columnInfo.MappingName);
                if (gridColumn != null)
                {
                    if (IsColumnGrouped(columnInfo))
                    {
                        // A grouped column is hidden from the body because its values appear in
                        // the group captions instead.
                        gridColumn.IsHidden = true;
                    }
                    else
                    {
                        gridColumn.IsHidden = !columnInfo.IsVisible;
                    }
                }
            }
        }

        private double ScaleColumnWidth(double columnWidth)
        {
            var defaultWidth = 450;
            var scaleCoefficient = 0.5;
            // Widths grow by half the proportion by which the control exceeds 450 and never drop
            // below 1×: at Width 450 or less the factor is 1, and at 1350 it is 1 + 900/450 × 0.5
            // = 2, so 100 becomes 200.
            return Math.Max(1 + (this.Width - defaultWidth) / defaultWidth * scaleCoefficient, 1) * columnWidth;
        }

        private bool IsColumnGrouped(ColumnInformation columnInfo)
        {
            // A null column throws rather than counting as not grouped.
            if (columnInfo == null) throw new ArgumentNullException(nameof(columnInfo));

            return GroupColumnDescriptions.Any(x => x.ColumnName == columnInfo.MappingName);
        }

        private bool IsHorizontalScrollingEnabled()
        {
            // Only Star counts as no horizontal scrolling, matching the choice Init makes from the
            // configuration.
            return ColumnSizer != ColumnSizer.Star;
        }
    }
}
