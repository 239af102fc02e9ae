using System.Threading.Tasks;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Tiles of apps on the device's start screen.
    /// </summary>
    public interface ITileService
    {
        bool IsSupported { get; }

        bool TileExists(AppPublic app);

        Task CreateTileAsync(AppPublic app);

        Task DeleteTileAsync(AppPublic app);
    }
}
