using System.Threading.Tasks;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for generating an <see cref="ResourcePublic"/> app icon.
    /// </summary>
    public interface IAppIconGenerationService
    {
        /// <summary>
        /// Generates the app icon.
        /// </summary>
        /// <param name="app">App to generate icon for.</param>
        /// <returns>Generated icon.</returns>
        Task<byte[]> GenerateAppIconAsync(ResourcePublic app);
    }
}
