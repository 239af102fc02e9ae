/*
 * Shows the rows of a list data source as pins on a map and picks the visible region around them.
 * Each reload loads content once, reads rows, drops rows that fail FilterRow or have no location,
 * and rebuilds Pins. The first reload that finds rows fits the region twice: first around the
 * cached user location, then around a fresh location lookup. OnUpdateVisibleRegion must be
 * assigned before the first reload because it is called without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.List.GridList;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class MapElementViewModel : ListViewModel<MapElementConfig, ElementDefaults>
    {
        /// <summary>
        /// Set after the first LoadContentAsync so that later reloads skip it.
        /// </summary>
        private bool _contentLoaded;

        private int? _nameColumn;

        /// <summary>
        /// Becomes true only once a reload finds at least one located row, so reloads that come
        /// back empty do not use up the initial region fit.
        /// </summary>
        private bool _isRegionSet;
        private bool _isShowingUser;
        private IList<MapPin> _pins;

        public int? NameColumn
        {
            get => _nameColumn;
            private set => SetProperty(ref _nameColumn, value);
        }

        public bool IsShowingUser
        {
            get => _isShowingUser;
            private set => SetProperty(ref _isShowingUser, value);
        }

        public IList<MapPin> Pins
        {
            get => _pins;

            private set => SetProperty(ref _pins, value);
        }

        public Action<Position, Distance> OnUpdateVisibleRegion { get; set; }

        public ResetCollection<RowResultItem2> ItemsSource { get; } = new ResetCollection<RowResultItem2>();

        public MapElementViewModel(CoreElementContext<MapElementConfig, ElementDefaults> elementContext, IXlsManager xls, MapElementConfig config) : base(elementContext, xls, config)
        {
            NameColumn = Config.GridNameColumn;

            // The dashboard toggle finishes synchronously and hands back a completed task.
            ToggleDashboardCommand = new AsyncCommand(() =>
            {
                ToggleCurrentView();
                return Task.CompletedTask;
            });
        }

        public override async Task ReloadTableDataAsync(bool reloadDrilldown, CancellationToken cancellationToken = default)
        {
            if (!_contentLoaded)
            {
                // First load content
                await LoadContentAsync();
                _contentLoaded = true;
            }

            // Then update rows (otherwise the workbook might not be loaded)
            var rows = await LoadTableData(reloadDrilldown, cancellationToken);

            // Filter by visibility
            rows = rows.Where(FilterRow).ToList();

            // Filter by pin
            rows = rows.Where(x => x.Location.HasValue).ToList();

            // Returning here leaves _isRegionSet unchanged, so the next reload that finds rows
            // still fits the region.
            if (rows.Count == 0)
            {
                Pins = new List<MapPin>();
                return;
            }

            var updateRegion = !_isRegionSet;
            _isRegionSet = true;

            // Update region around user location first time we load rows
            if (updateRegion)
            {
                // When permission is denied the location stays null, and UpdateVisibleRegion
                // centers on the rows instead.
                Position? userLocation = Context.AppViewModel.LocationPermissionsDenied
                    ? new Position?()
                    : await ServiceLocatorCore.LocationService.GetCachedLocationAsync();

                UpdateVisibleRegion(rows, userLocation);
            }

            var pins = new List<MapPin>();
            foreach (var row in rows)
            {
                var pin = new MapPin
                {
                    Position = row.Location.Value,
                    AdapterIndex = row.AdapterIndex,
                    ColPosition = row.ColPosition
                };

                if (NameColumn != null)
                {
                    // NameColumn is 1-based while the adapter is 0-based, so a configured column
                    // of 3 reads adapter column 2.
                    var nameCell = ListAdapter.GetCell(row.AdapterIndex, NameColumn.Value - 1);

                    pin.Label = Workbook.GetCellText(nameCell);
                }

                pins.Add(pin);
            }

            Pins = pins;

            // Update region a second time with actual user location
            if (updateRegion)
            {
                Position? location = Context.AppViewModel.LocationPermissionsDenied
                    ? new Position?()
                    : await ServiceLocatorCore.LocationService.GetUserLocationAsync();

                UpdateVisibleRegion(rows, location);
            }
        }

        /// <summary>
        /// Counts pins, so rows filtered out for having no location are not counted; before the
        /// first reload it returns 0.
        /// </summary>
        protected override int DisplayedRecordsCount()
        {
            if (Pins == null)
                return 0;

            return Pins.Count;
        }

        /// <summary>
        /// Filter changes reload the rows without reloading drilldown.
        /// </summary>
        protected override Task UpdateFiltersOverrideAsync()
        {
            return ReloadTableDataAsync(false);
        }

        /// <summary>
        /// Loads initial content.
        /// </summary>
        private async Task LoadContentAsync()
        {
            // Load initial content
            await LoadContentInternal();

            // Check location permissions
            if (!Context.AppViewModel.LocationPermissionsDenied)
            {
                // The cached location is read before the permission check, so a cached position
                // can still be used on the same pass even if the check then marks permission as
                // denied.
                var userLocation = await ServiceLocatorCore.LocationService.GetCachedLocationAsync();

                Context.AppViewModel.LocationPermissionsDenied = !await ServiceLocatorCore.LocationService.LocationPermissionsGrantedAsync();

                if (userLocation != null)
                {
                    IsShowingUser = true;
                    // Gives an initial 10,000 m region around the user before any rows are loaded.
                    OnUpdateVisibleRegion(userLocation.Value, new Distance(10000));
                }
            }
        }

        /// <summary>
        /// Takes the user location as the center, or otherwise the center of all row positions. The
        /// radius is the distance to the Nth nearest row, with N being 5 around the user and 25
        /// otherwise. Example: with the user known and rows at 100, 400 and 900 m, Take(5) keeps
        /// all three and the radius is 900 m. Rows must be non-empty and all located, because
        /// Last() and Location.Value are applied to them.
        /// </summary>
        private void UpdateVisibleRegion(IReadOnlyCollection<RowResultItem2> rows, Position? userLocation)
        {
            if (rows == null)
                throw new ArgumentNullException(nameof(rows));

            Position center;

            if (userLocation != null)
            {
                center = userLocation.Value;
            }
            else
            {
                var rowPositions = rows.Select(x => x.Location.Value).ToList();

                center = ServiceLocatorCore.LocationService.GetCenter(rowPositions);
            }

            var distances = rows.Select(x => ServiceLocatorCore.LocationService.GetDistance(center, x.Location.Value));

            var pinThreshold = userLocation != null ? 5 : 25;
            var distance = distances.OrderBy(x => x.Meters).Take(pinThreshold).Last();

            OnUpdateVisibleRegion(center, distance);
        }
    }
}
