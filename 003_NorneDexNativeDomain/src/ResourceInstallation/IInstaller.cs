using System.Threading.Tasks;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    /// <summary>
    /// Installs or updates a resource on the device.
    /// </summary>
    public interface IInstaller
    {
        Task InstallAsync();

        Task UpdateAsync();
    }
}
