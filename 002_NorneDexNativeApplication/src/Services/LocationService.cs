/*
 * Wraps Xamarin.Essentials geolocation to provide permission checks, an availability probe,
 * last-known and fresh position lookups, distance between two positions and the geographic centre
 * of several. Both lookups first ask the injected permissions service for when-in-use location
 * access, which may prompt the user, and return null if access is refused. Each lookup times the
 * platform call, logs the coordinates, records a success or error telemetry event and converts the
 * platform location with ToALTENORPosition. Any exception is logged and swallowed, so callers only
 * ever see null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Essentials;
using static Xamarin.Essentials.Permissions;

namespace NorneDex.Native.Application.Services
{
	class LocationService : ILocationService
	{
		readonly IPermissionsService _permissionService;

		public LocationService(IPermissionsService permissionService)
		{
			_permissionService = permissionService;
		}

		/// <summary>
		/// Only reads the current status; unlike the lookups below, it never shows a permission
		/// prompt.
		/// </summary>
		public Task<bool> LocationPermissionsGrantedAsync()
		{
			return _permissionService.CheckPermissionGrantedAsync<LocationWhenInUse>();
		}

		/// <summary>
		/// Returns true when a lowest-accuracy fix completes without throwing; the returned
		/// location is not inspected, so a null result still counts as available.
		/// </summary>
		public async Task<bool> TestLocationAvailabilityAsync()
		{
			try
			{
				await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Lowest));
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		public async Task<Position?> GetCachedLocationAsync()
		{
			try
			{
				if (!await _permissionService.RequestPermissionAsync<LocationWhenInUse>())
					return null;

				ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Debug, "LocationService requesting cached location...");
				var sw = Stopwatch.StartNew();
				var location = await Geolocation.GetLastKnownLocationAsync();
				sw.Stop();

				ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Debug, $"LocationService cached location: {location?.Latitude} {location?.Longitude}");

				ServiceLocatorCore.TelemetryService.TrackEvent(new CachedLocationResult
				{
					Result = location == null ? "No result" : "Success",
					Accuracy = location?.Accuracy,
					DurationMs = sw.ElapsedMilliseconds
				});

				return location?.ToALTENORPosition();
			}
			catch (Exception exc)
			{
				ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Error, nameof(GetCachedLocationAsync), exc);

				ServiceLocatorCore.TelemetryService.TrackEvent(new CachedLocationError
				{
					Exception = exc.Message
				});
			}

			return null;
		}

		public async Task<Position?> GetUserLocationAsync()
		{
			try
			{
				if (!await _permissionService.RequestPermissionAsync<LocationWhenInUse>())
					return null;

				ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Debug, "LocationService requesting user location...");
				var request = new GeolocationRequest(GeolocationAccuracy.Medium);
				// Caps the fresh fix at three seconds; whether the platform then yields null or
				// throws, this method ends up returning null.
				request.Timeout = TimeSpan.FromSeconds(3);
				var sw = Stopwatch.StartNew();
				var location = await Geolocation.GetLocationAsync(request);
				sw.Stop();

				ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Debug, $"LocationService user location: {location?.Latitude} {location?.Longitude}");

				ServiceLocatorCore.TelemetryService.TrackEvent(new LocationResult
				{
					Result = location == null ? "No result" : "Success",
					Accuracy = location?.Accuracy,
					DurationMs = sw.ElapsedMilliseconds
				});

				return location?.ToALTENORPosition();
			}
			catch (Exception exc)
			{
				ServiceLocatorCore.TelemetryService.Log(Domain.Telemetry.TelemetryLevel.Error, nameof(GetUserLocationAsync), exc);

				ServiceLocatorCore.TelemetryService.TrackEvent(new LocationError
				{
					Exception = exc.Message
				});
			}

			return null;
		}

		public Distance GetDistance(Position pos1, Position pos2)
		{
			// Converts to Essentials Location values only to reuse its distance calculation,
			// taking the result in kilometres.
			var result = Location.CalculateDistance(new Location(pos1.Latitude, pos1.Longitude), new Location(pos2.Latitude, pos2.Longitude), DistanceUnits.Kilometers);
			return Distance.FromKilometers(result);
		}

		/// <summary>
		/// Averages positions on the sphere; for example (0,0) and (0,90) give x=0.5, y=0.5, z=0,
		/// so longitude is Atan2(0.5,0.5)=45° and latitude is Atan2(0,0.707)=0°, returning (0,45).
		/// </summary>
		public Position GetCenter(IList<Position> positions)
		{
			if (positions == null)
				throw new ArgumentNullException(nameof(positions));

			if (positions.Count == 0)
				throw new ArgumentOutOfRangeException(nameof(positions));

			// A single position is returned as is, skipping the trigonometric round trip.
			if (positions.Count == 1)
				return positions.Single();

			static double ToRadians(double v) => v * Math.PI / 180;
			static double ToDegrees(double v) => v * 180 / Math.PI;

			// Each point becomes a unit vector; averaging the vectors instead of raw degrees keeps
			// longitudes 179 and -179 from averaging to 0 on the far side of the globe.
			double x = 0, y = 0, z = 0;

			foreach (var position in positions)
			{
				var lat = ToRadians(position.Latitude);
				var lon = ToRadians(position.Longitude);
				x += Math.Cos(lat) * Math.Cos(lon);
				y += Math.Cos(lat) * Math.Sin(lon);
				z += Math.Sin(lat);
			}

			var total = positions.Count;
			x /= total;
			y /= total;
			z /= total;

			// If the vectors cancel, as with antipodal points, Atan2(0,0) is 0, so the result is
			// (0,0).
			var centralLongitude = Math.Atan2(y, x);
			var centralSquareRoot = Math.Sqrt(x * x + y * y);
			var centralLatitude = Math.Atan2(z, centralSquareRoot);

			return new Position(ToDegrees(centralLatitude), ToDegrees(centralLongitude));
		}
	}
}
