using System.Threading.Tasks;

namespace NorneDex.Native.Domain.DataStore
{
    /// <summary>
    /// Brings the device's database up to the current version.
    /// </summary>
    public interface IDatabaseUpgradeService
    {
        bool UpgradeRequired { get; }

        Task PerformUpgradeAsync();
    }
}
