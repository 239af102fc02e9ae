/*
 * Declares a folder by its path with asynchronous file operations: checking a file exists,
 * creating one under a CreationCollisionOption for names already taken, opening one, and a name
 * check that returns an ExistenceCheckResult.
 */
using System.Threading;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.FileSystem
{
    /// <summary>
    /// A folder on the device.
    /// </summary>
    public interface IFolder
    {
        string Path { get; }

        Task<bool> CheckFileExistsAsync(string fileName);

        Task<IFile> CreateFileAsync(string fileName, CreationCollisionOption creationCollisionOption, CancellationToken cancellationToken = default);

        Task<IFile> GetFileAsync(string fileName, CancellationToken cancellationToken = default);

        Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default);
    }
}
