using System;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain.FileSystem;
using IPFolder = PCLStorage.IFolder;

namespace NorneDex.Native.Infrastructure.FileSystem
{
    /// <summary>
    /// Adapter for PCLSTORAGE IFolder to NorneDex.Native.Domain.FileSystem.IFolder interface
    /// </summary>
    public class FolderAdapter : IFolder
    {
        /// <summary>
        /// The wrapped PCLStorage folder. Every member below forwards to it, so domain callers
        /// never see PCLStorage types.
        /// </summary>
        private readonly IPFolder _folder;

        public FolderAdapter(IPFolder folder)
        {
            // A null folder is rejected here, so no member needs to check `_folder` later.
            _folder = folder ?? throw new ArgumentNullException(nameof(folder));
        }

        /// <summary>
        /// Path of the folder
        /// </summary>
        public string Path => _folder.Path;

        /// <summary>
        /// Gets a value whether a file with a given name exists or not
        /// </summary>
        /// <param name="fileName">Name of the file</param>
        /// <returns></returns>
        public Task<bool> CheckFileExistsAsync(string fileName)
        {
            // Null is checked outside the async helper, so the exception is thrown at the call
            // rather than stored in the returned task. The other public methods follow the same
            // split.
            if (fileName is null) throw new ArgumentNullException(nameof(fileName));
            return CheckFileExistsInternalAsync(fileName);
        }

        /// <summary>
        /// Creates a file in the folder.
        /// </summary>
        /// <param name="fileName">Name for the file. If a file with that name already exists, the method applies the value specified in the <c>creationCollisionOption</c> parameter to determine what to do.</param>
        /// <param name="creationCollisionOption">Determines how the system responds if a file with the same name already exists in this folder.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>
        /// A new file. If there is already a file with the specified name and the <c>creationCollisionOption</c> is set to <see cref="CreationCollisionOption.OpenIfExists"/>, this returns the existing file.
        /// </returns>
        public Task<IFile> CreateFileAsync(string fileName, CreationCollisionOption creationCollisionOption, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (fileName is null) throw new ArgumentNullException(nameof(fileName));
            return CreateFileAsyncInternalAsync(fileName, creationCollisionOption, cancellationToken);
        }

        /// <summary>
        /// Gets a file from the folder.
        /// </summary>
        /// <param name="fileName">Name of the file to retrieve.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>Returns the file with the specified name.</returns>
        public Task<IFile> GetFileAsync(string fileName, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (fileName is null) throw new ArgumentNullException(nameof(fileName));
            return GetFileInternalAsync(fileName, cancellationToken);
        }

        /// <summary>
        /// Checks whether or not an item exists.
        /// </summary>
        /// <param name="name">The name of the item to check.</param>
        /// <param name="cancellationToken">The token to monitor for cancellation requests.</param>
        /// <returns>A task that on completion provides an indication of whether an item with the specified name exists.</returns>
        public async Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            // This cast assumes the domain ExistenceCheckResult has the same numeric values as
            // PCLStorage's enum.
            return (ExistenceCheckResult) await _folder.CheckExistsAsync(name, cancellationToken);
        }

        /// <summary>
        /// Only FileExists counts here. A folder with the same name, or no item at all, gives
        /// false.
        /// </summary>
        private async Task<bool> CheckFileExistsInternalAsync(string fileName) => await _folder.CheckExistsAsync(fileName) == PCLStorage.ExistenceCheckResult.FileExists;

        /// <summary>
        /// The PCLStorage file is wrapped in a FileAdapter so callers only see the domain IFile.
        /// </summary>
        private async Task<IFile> GetFileInternalAsync(string fileName, CancellationToken cancellationToken) => new FileAdapter(await _folder.GetFileAsync(fileName, cancellationToken));

        /// <summary>
        /// As with ExistenceCheckResult, the collision option is cast by number, so both enums must
        /// keep matching values.
        /// </summary>
        private async Task<IFile> CreateFileAsyncInternalAsync(string fileName, CreationCollisionOption creationCollisionOption, CancellationToken cancellationToken = default) => new FileAdapter(await _folder.CreateFileAsync(fileName, (PCLStorage.CreationCollisionOption)creationCollisionOption, cancellationToken));
    }
}
