using NorneDex.Shared.DAL.Configuration;
using Xamarin.Essentials;

namespace NorneDex.Native.Application
{
    public static class LocationExtensions
    {
        /// <summary>
        /// The device location as the position the lists and maps work with.
        /// </summary>
        public static Position ToALTENORPosition(this Location location)
        {
            return new Position(location.Latitude, location.Longitude);
        }
    }
}
