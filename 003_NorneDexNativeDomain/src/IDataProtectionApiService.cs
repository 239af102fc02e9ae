using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Encrypt and decrypt API with data protection.
    /// Protected API will only allow extraction on the same device.
    /// </summary>
    public interface IDataProtectionApiService
    {
        /// <summary>
        /// Protects some data by encrypting it with a local key.
        /// </summary>
        /// <param name="data">Data to protect.</param>
        /// <returns>Protected data.</returns>
        Task<byte[]> ProtectAsync(byte[] data);

        /// <summary>
        /// Unprotects a set of data that was protected with <see cref="ProtectAsync"/>.
        /// </summary>
        /// <param name="data">Data to unprotect.</param>
        /// <returns>Unprotected data.</returns>
        Task<byte[]> UnprotectAsync(byte[] data);
    }
}
