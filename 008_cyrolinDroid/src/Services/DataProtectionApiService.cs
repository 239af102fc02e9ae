/*
 * Both operations complete at once and hand back the same byte array they were given, with no
 * transformation applied.
 */
using System.Threading.Tasks;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    internal class DataProtectionApiService : DataProtectionApiServiceBase
    {
        public override Task<byte[]> ProtectAsync(byte[] data)
        {
            return Task.FromResult(data);
        }

        public override Task<byte[]> UnprotectAsync(byte[] data)
        {
            return Task.FromResult(data);
        }
    }
}
