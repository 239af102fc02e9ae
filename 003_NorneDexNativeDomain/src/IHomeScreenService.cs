using System.Threading.Tasks;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service to add an app as a icon to the home screen.
    /// </summary>
    public interface IHomeScreenService
    {
        /// <summary>
        /// Gets whether adding icons to the home screen is supported.
        /// </summary>
        bool IsSupported { get; }

        /// <summary>
        /// Requests that an item be added to the home screen.
        /// </summary>
        /// <param name="app">App to add to the home screen.</param>
        Task RequestAddToHomeScreenAsync(AppPublic app);

        /// <summary>
        /// Gets whether an app has been installed to the home screen or not.
        /// </summary>
        /// <param name="app">App to check status for.</param>
        Task<bool> IsAddedToHomeScreenAsync(AppPublic app);
    }
}
