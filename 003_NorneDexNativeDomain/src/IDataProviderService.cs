using System.Threading.Tasks;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Interface for downloading apps for offline use.
    /// </summary>
    public interface IDataProviderService
    {
        /// <summary>
        /// Downloads an offline app.
        /// </summary>
        /// <param name="appId">Id of the application.</param>
        /// <param name="url">The URL of the application.</param>
        /// <param name="nonInteractive">Whether this is a badckground task and no UI is supported.</param>
        /// <returns>Downloaded files.</returns>
        Task<DownloadResult> DownloadAsync(string appId, string url, bool nonInteractive = false);

        /// <summary>
        /// Downloads an offline app version.
        /// </summary>
        /// <param name="appId">Id of the application.</param>
        /// <param name="url">The URL of the application.</param>
        /// <param name="nonInteractive">Whether this is a badckground task and no UI is supported.</param>
        /// <returns>Version.</returns>
        Task<string> DownloadVersionAsync(string appId, string url, bool nonInteractive = false);
    }
}
