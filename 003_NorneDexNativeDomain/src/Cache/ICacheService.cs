using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Cache
{
    /// <summary>
    /// The device's encrypted cache.
    /// </summary>
    public interface ICacheService
    {
        ISecureCache SecureCache { get; }

        string GetDatabasePath();

        Task ExcludeCacheFromBackupAsync();
    }
}
