/*
 * Keeps one column's filter picker in step with a shared ListDrilldownManager in both directions.
 * UpdateItems reads the manager's current filter and values for this adapter index, rebuilds Items
 * with the fixed All entry first and selects the matching entry; it runs on construction and
 * whenever the same manager reports a finished drill-down. A user's selection goes the other way:
 * ApplySelection sets or clears the manager's filter and reloads, and the resulting drill-down
 * message brings UpdateItems back. The _updating flag separates the two paths, so a selection made
 * during a refresh is not written back to the manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// The drill-down filter of one list column: its values as the drill-down manager counts them, led
    /// by an "All" entry that clears the filter. Picking a value filters the list by it.
    /// </summary>
    public class ListFilterViewModel : BaseViewModel
    {
        private readonly ListDrilldownManager _manager;
        private readonly int _adapterIndex;
        /// <summary>
        /// Created once per view model and compared by reference, so it is told apart from real
        /// values even when one of them shows the same text.
        /// </summary>
        private readonly ListDrilldownItem _allItem = new ListDrilldownItem(null, Strings.All);

        private IReadOnlyList<ListDrilldownItem> _items;
        private ListDrilldownItem _selectedItem;
        private bool _isActive;
        private bool _updating;

        public string Caption { get; }

        public IReadOnlyList<ListDrilldownItem> Items
        {
            get => _items;
            private set => SetProperty(ref _items, value);
        }

        public ListDrilldownItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                // SetProperty reports no change when the same item is picked again, so reselecting
                // the current entry neither re-filters nor reloads.
                if (SetProperty(ref _selectedItem, value) && !_updating)
                {
                    ApplySelection(value);
                }
            }
        }

        /// <summary>
        /// Whether the column is filtered.
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            private set => SetProperty(ref _isActive, value);
        }

        public ListFilterViewModel(ListDrilldownManager manager, ColumnInformation column, int adapterIndex)
        {
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            if (column == null) throw new ArgumentNullException(nameof(column));

            _adapterIndex = adapterIndex;
            Caption = column.GetHeaderText();

            // The values change with every drill-down of this list, as the other columns' filters
            // narrow the rows.
            ServiceLocatorCore.MessagingManager.Subscribe<ListDrilldownCompletedMessage>(this, m =>
            {
                // Every filter view model of every list receives this message; the reference check
                // keeps columns of other lists from refreshing.
                if (ReferenceEquals(m.Manager, _manager))
                {
                    UpdateItems();
                }
            });

            UpdateItems();
        }

        private void UpdateItems()
        {
            var filter = _manager.GetFilter(_adapterIndex);
            var items = new List<ListDrilldownItem> { _allItem };
            // A null value list from the manager leaves only the All entry.
            items.AddRange(_manager.GetItems(_adapterIndex) ?? Enumerable.Empty<ListDrilldownItem>());

            _updating = true;
            Items = items;
            SelectedItem = filter == null
                ? _allItem
                : items.FirstOrDefault(x => x != _allItem && ObjectComparer.Default.Equals(x.Value, filter)) ?? _allItem;
            _updating = false;

            IsActive = filter != null;
        }

        /// <summary>
        /// async void because a property setter starts it; a failed reload is only reported to
        /// telemetry, and the filter already set on the manager stays in place.
        /// </summary>
        private async void ApplySelection(ListDrilldownItem item)
        {
            if (item == null || item == _allItem)
            {
                _manager.ClearFilter(_adapterIndex);
            }
            else
            {
                _manager.SetFilter(_adapterIndex, item.Value);
            }

            // Read back from the manager rather than taken from the choice, so IsActive matches
            // the filter the manager actually holds.
            IsActive = _manager.GetFilter(_adapterIndex) != null;

            try
            {
                await _manager.ReloadAsync();
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.TrackError(ex);
            }
        }
    }
}
