// Stands in for Xamarin.Essentials.Geolocation and Location: the stand-in device is where the
// environment variable NORNEDEX_LOCATION ("latitude,longitude") says, and has no fix when it is unset.
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync()
        {
            return Task.FromResult(Current());
        }

        /// <summary>
        /// Ignores the request, unlike Xamarin.Essentials, which asks the platform for a fix at the
        /// requested accuracy and gives up after its Timeout.
        /// </summary>
        public static Task<Location> GetLocationAsync(GeolocationRequest request)
        {
            return Task.FromResult(Current());
        }

        private static Location Current()
        {
            string setting = Environment.GetEnvironmentVariable("NORNEDEX_LOCATION");
            if (string.IsNullOrWhiteSpace(setting))
            {
                return null;
            }

            string[] parts = setting.Split(',');
            return new Location(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }

    public class GeolocationRequest
    {
        /// <summary>
        /// The accuracy is dropped, while Xamarin.Essentials keeps it as DesiredAccuracy.
        /// </summary>
        public GeolocationRequest(GeolocationAccuracy accuracy)
        {
        }

        public TimeSpan Timeout { get; set; }
    }

    public enum GeolocationAccuracy
    {
        Lowest,
        Medium
    }

    public enum DistanceUnits
    {
        Kilometers
    }

    public class Location
    {
        private const double EarthRadiusKilometers = 6371.0;

        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        /// <summary>
        /// The accuracy in meters; a location of the stand-in's setting has none.
        /// </summary>
        public double? Accuracy { get; set; }

        /// <summary>
        /// Great-circle distance (haversine formula).
        /// </summary>
        public static double CalculateDistance(Location locationStart, Location locationEnd, DistanceUnits units)
        {
            double latitudeDelta = ToRadians(locationEnd.Latitude - locationStart.Latitude);
            double longitudeDelta = ToRadians(locationEnd.Longitude - locationStart.Longitude);
            double a = Math.Sin(latitudeDelta / 2) * Math.Sin(latitudeDelta / 2)
                + Math.Cos(ToRadians(locationStart.Latitude)) * Math.Cos(ToRadians(locationEnd.Latitude))
                * Math.Sin(longitudeDelta / 2) * Math.Sin(longitudeDelta / 2);
            return EarthRadiusKilometers * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees) => degrees * Math.PI / 180.0;
    }
}
