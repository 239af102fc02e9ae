using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Encrypts data with the platform's key store.
    /// </summary>
    public abstract class DataProtectionApiServiceBase : IDataProtectionApiService
    {
        public abstract Task<byte[]> ProtectAsync(byte[] data);

        public abstract Task<byte[]> UnprotectAsync(byte[] data);
    }
}
