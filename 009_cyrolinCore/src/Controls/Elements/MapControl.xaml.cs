/*
 * Mirrors the pins of a MapElementViewModel onto the Xamarin.Forms map, showing only those near
 * the visible region. Setting the binding context registers a callback that lets the view model
 * move the map, and subscribes to its property changes. Each Pins change rebuilds the full pin
 * list and re-filters it. UpdateVisiblePins compares the filtered set with the map's current Pins
 * and removes or adds only what differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using cyrolin.Core;
using cyrolin.Core.Behaviors;

using NorneDex.Native.Application;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain;
using NorneDex.Shared.DAL.Configuration;

using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Essentials;
using NorneDex.Native.Configuration.Ioc;

using Position = NorneDex.Shared.DAL.Configuration.Position;
using Distance = NorneDex.Shared.DAL.Configuration.Distance;

namespace cyrolin.Core.Controls.Elements
{
    /// <summary>
    /// Describes map element.
    /// </summary>
    public partial class MapControl
    {
        MapElementViewModel _castedBindingContext;
        readonly IList<Pin> _pins = new List<Pin>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MapControl"/>
        /// </summary>
        public MapControl()
        {
            InitializeComponent();

        }
        #region Cycle

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // A binding context that is null or of another type throws, so the control cannot run
            // without this view model.
            _castedBindingContext = BindingContext as MapElementViewModel ?? throw new InvalidCastException("BindingContext expected to be a type of MapElementViewModel");
            _castedBindingContext.OnUpdateVisibleRegion = OnUpdateVisibleRegion;
            _castedBindingContext.PropertyChanged += OnBindingContextPropertyChanged;
        }

        private void OnBindingContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(MapElementViewModel.Pins)) return;
            // _pins holds every pin built from the view model, while the map's Pins holds only the
            // visible subset.
            _pins.Clear();

            if (_castedBindingContext.Pins != null)
            {
                foreach (var mapPin in _castedBindingContext.Pins)
                {
                    var pin = CreatePin(mapPin);
                    _pins.Add(pin);
                }
            }
            UpdateVisiblePins();

        }

        private Pin CreatePin(MapPin mapPin)
        {
            var formsPin = new Pin
            {
                Type = PinType.Place,
                Position = mapPin.Position.ToFormsPosition()
            };

            formsPin.Label = mapPin.Label ?? string.Empty;
            formsPin.Address = string.Empty;
            // The lambda captures mapPin, so tapping the info window sends that pin's adapter
            // index and column position to ShowDetailCommand.
            formsPin.InfoWindowClicked += (s, e) =>
            {
                var parameter = new Tuple<int, Position>(mapPin.AdapterIndex, mapPin.ColPosition);
                _castedBindingContext.ShowDetailCommand.TryExecute(parameter);
            };
            return formsPin;
        }

        #endregion

        #region Methods

        private void UpdateVisiblePins()
        {
            // Before the map has a region, nothing is filtered; pins appear on a later call.
            if (VisibleRegion == null) return;

            // Keeps pins within 1.5 times the region radius of its center; with a 2 km radius the
            // cutoff is 3000 m, so a pin 2.5 km away stays.
            var pinsInVisibleRegion = new HashSet<Pin>(_pins.Select(x => new
            {
                Pin = x,
                Distance = ServiceLocatorCore.LocationService.GetDistance(VisibleRegion.Center.ToALTENORPosition(), x.Position.ToALTENORPosition())
            })
            .Where(x => x.Distance.Meters <= VisibleRegion.Radius.Meters * 1.5)
            .Select(x => x.Pin));

            var pinsToRemove = new LinkedList<Pin>();
            // Starts with every visible pin, then strikes out those already on the map, leaving
            // only new ones.
            var pinsToAdd = new LinkedList<Pin>(pinsInVisibleRegion);

            foreach (var pin in Pins)
            {
                if (pinsInVisibleRegion.Contains(pin))
                {
                    pinsToAdd.Remove(pin);
                }
                else
                {
                    pinsToRemove.AddLast(pin);
                }
            }

            // When every current pin must go, a single Clear replaces the one-by-one removals.
            if (Pins.Count == pinsToRemove.Count)
            {
                Pins.Clear();
                pinsToRemove.Clear();
            }

            foreach (var pin in pinsToRemove)
            {
                Pins.Remove(pin);
            }

            foreach (var pin in pinsToAdd)
            {
                Pins.Add(pin);
            }
        }

        private void OnUpdateVisibleRegion(Position center, Distance radius)
        {
            // The radius passes through kilometers to build the Forms Distance for the span.
            var span = MapSpan.FromCenterAndRadius(center.ToFormsPosition(), Xamarin.Forms.Maps.Distance.FromKilometers(radius.Kilometers));
            MoveToRegion(span);
        }

        private void OnMapControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only VisibleRegion changes refresh the pins.
            if (e.PropertyName != nameof(VisibleRegion)) return;

            UpdateVisiblePins();
        }

        #endregion
    }
}
