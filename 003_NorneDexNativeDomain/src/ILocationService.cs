using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for accessing the user's location.
    /// </summary>
    public interface ILocationService
    {
        /// <summary>
        /// Determines if location is available.
        /// </summary>
        /// <returns>True if location is available.</returns>
        Task<bool> TestLocationAvailabilityAsync();

        /// <summary>
        /// Determins whether or not location permissions are granted.
        /// </summary>
        /// <returns>True if permissions are granted.</returns>
        Task<bool> LocationPermissionsGrantedAsync();

        /// <summary>
        /// Gets the most recent location from the user's device.
        /// </summary>
        /// <returns>The latest location, or null if unavailable.</returns>
        Task<Position?> GetCachedLocationAsync();

        /// <summary>
        /// Gets the location of the user's device.
        /// </summary>
        /// <returns>The current location, or null if unavailable.</returns>
        Task<Position?> GetUserLocationAsync();

        /// <summary>
        /// Gets the distance between two locations.
        /// </summary>
        /// <param name="pos1">Position 1.</param>
        /// <param name="pos2">Position 2.</param>
        /// <returns>Distance.</returns>
        Distance GetDistance(Position pos1, Position pos2);

        /// <summary>
        /// Centers a map depending on a list of positions.
        /// </summary>
        /// <param name="positions">Positions to base map on.</param>
        /// <returns>Center position.</returns>
        Position GetCenter(IList<Position> positions);
    }
}
