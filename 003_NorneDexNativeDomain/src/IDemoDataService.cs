using System.Threading.Tasks;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Loads initial demo data to show to the user.
    /// </summary>
    public interface IDemoDataService
    {
        /// <summary>
        /// Loads initial demo data at app startup.
        /// </summary>
        /// <returns>Hubs to display.</returns>
        Task<HubPublic[]> LoadDemoDataAsync();
    }
}
