// Stands in for Xamarin.Forms.Maps' Map: a view that holds its pins, its map type and the shown
// region. With no map renderer to report where the map went, MoveToRegion makes the region the
// visible one at once (VisibleRegion raises PropertyChanged). Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public static readonly BindableProperty MapTypeProperty =
            BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map), MapType.Street);

        public static readonly BindableProperty IsShowingUserProperty =
            BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);

        private MapSpan _visibleRegion;

        public Map()
        {
        }

        /// <summary>
        /// A map that starts out showing <paramref name="region"/>.
        /// </summary>
        public Map(MapSpan region)
        {
            MoveToRegion(region);
        }

        public MapType MapType
        {
            get => (MapType)GetValue(MapTypeProperty);
            set => SetValue(MapTypeProperty, value);
        }

        /// <summary>
        /// Whether the user's own position is marked.
        /// </summary>
        public bool IsShowingUser
        {
            get => (bool)GetValue(IsShowingUserProperty);
            set => SetValue(IsShowingUserProperty, value);
        }

        public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();

        /// <summary>
        /// The region the map shows; null until it was moved to one.
        /// </summary>
        public MapSpan VisibleRegion
        {
            get => _visibleRegion;
            private set
            {
                _visibleRegion = value;
                OnPropertyChanged();
            }
        }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan;
        }
    }

    public enum MapType
    {
        Street
    }

    /// <summary>
    /// A marked place on a map.
    /// </summary>
    public class Pin
    {
        /// <summary>
        /// Raised when the user taps the pin's information window.
        /// </summary>
        public event EventHandler InfoWindowClicked;

        public PinType Type { get; set; }

        public Position Position { get; set; }

        public string Label { get; set; }

        public string Address { get; set; }

        /// <summary>
        /// Plays a tap on the pin's information window.
        /// </summary>
        public void SendInfoWindowClicked()
        {
            InfoWindowClicked?.Invoke(this, EventArgs.Empty);
        }
    }

    public enum PinType
    {
        Place
    }

    /// <summary>
    /// A point on the earth in degrees.
    /// </summary>
    public struct Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public struct Distance
    {
        private Distance(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }

        public static Distance FromKilometers(double kilometers)
        {
            return new Distance(kilometers * 1000);
        }
    }

    /// <summary>
    /// A region of a map: the circle of <see cref="Radius"/> around <see cref="Center"/>.
    /// </summary>
    public class MapSpan
    {
        private MapSpan(Position center, Distance radius)
        {
            Center = center;
            Radius = radius;
        }

        public Position Center { get; }

        public Distance Radius { get; }

        public static MapSpan FromCenterAndRadius(Position center, Distance radius)
        {
            return new MapSpan(center, radius);
        }
    }
}
