using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels.Dashboard
{
    /// <summary>
    /// The dashboard of a list: record count, last update, count and sum tiles and the chart items.
    /// The content is computed in the background and appears when it is ready.
    /// </summary>
    public class DashboardViewModel : BaseViewModel
    {
        private string _recordCount;
        private string _lastUpdated;
        private DashboardTileViewModel[] _tiles = new DashboardTileViewModel[0];
        private DashboardTileViewModel[] _sumTiles = new DashboardTileViewModel[0];
        private DashboardItemViewModel[] _items = new DashboardItemViewModel[0];

        public ListDrilldownManager Manager { get; }

        public ElementColor BackgroundColor { get; }

        public ElementTheme Theme { get; }

        /// <summary>
        /// Black on the light dashboard, white on the dark one.
        /// </summary>
        public ElementColor TextColor { get; }

        public string RecordCount
        {
            get => _recordCount;
            private set => SetProperty(ref _recordCount, value);
        }

        public string LastUpdated
        {
            get => _lastUpdated;
            private set => SetProperty(ref _lastUpdated, value);
        }

        public DashboardTileViewModel[] Tiles
        {
            get => _tiles;
            private set => SetProperty(ref _tiles, value);
        }

        public DashboardTileViewModel[] SumTiles
        {
            get => _sumTiles;
            private set => SetProperty(ref _sumTiles, value);
        }

        public DashboardItemViewModel[] Items
        {
            get => _items;
            private set => SetProperty(ref _items, value);
        }

        /// <summary>
        /// content yields the record count text, the last update text, the count tiles, the sum
        /// tiles and the chart items.
        /// </summary>
        public DashboardViewModel(
            ListDrilldownManager manager,
            ElementColor backgroundColor,
            ElementTheme theme,
            Task<Tuple<string, string, DashboardTileViewModel[], DashboardTileViewModel[], DashboardItemViewModel[]>> content)
        {
            Manager = manager ?? throw new ArgumentNullException(nameof(manager));
            if (content == null) throw new ArgumentNullException(nameof(content));

            BackgroundColor = backgroundColor;
            Theme = theme;
            TextColor = theme == ElementTheme.Dark ? ElementColor.White : ElementColor.Black;

            LoadAsync(content).FireAndForgetSafeAsync();
        }

        private async Task LoadAsync(Task<Tuple<string, string, DashboardTileViewModel[], DashboardTileViewModel[], DashboardItemViewModel[]>> content)
        {
            var result = await content;

            RecordCount = result.Item1;
            LastUpdated = result.Item2;
            Tiles = result.Item3 ?? new DashboardTileViewModel[0];
            SumTiles = result.Item4 ?? new DashboardTileViewModel[0];
            Items = result.Item5 ?? new DashboardItemViewModel[0];
        }
    }
}
