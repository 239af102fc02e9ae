using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.FileSystem;
using FileAccess = NorneDex.Native.Domain.FileSystem.FileAccess;

namespace NorneDex.Native.Infrastructure.FileSystem
{
    /// <Summary>
    /// Class FileSystemServiceBase.
    /// Implements the <see cref="IFileSystemService" />
    /// </Summary>
    /// <seealso cref="IFileSystemService" />
    public abstract class FileSystemServiceBase : IFileSystemService
    {
        /// <summary>
        /// Gets the root folder.
        /// </summary>
        /// <value>The root folder.</value>
        private PCLStorage.IFolder _rootFolder => PCLStorage.FileSystem.Current.LocalStorage;

        /// <summary>
        /// Gets the share folder.
        /// </summary>
        /// <value>The share folder.</value>
        private PCLStorage.IFolder _shareFolder => this._rootFolder;

        /// <summary>
        /// Gets the application root folder.
        /// </summary>
        /// <value>The root folder.</value>
        public virtual NorneDex.Native.Domain.FileSystem.IFolder RootFolder => new FolderAdapter(PCLStorage.FileSystem.Current.LocalStorage);

        /// <summary>
        /// Gets the folder where shares are located.
        /// </summary>
        /// <value>The share folder.</value>
        public virtual NorneDex.Native.Domain.FileSystem.IFolder ShareFolder => this.RootFolder;

        /// <summary>
        /// Gets the log folder.
        /// </summary>
        /// <value>The log folder.</value>
        public virtual NorneDex.Native.Domain.FileSystem.IFolder LogFolder { get; }

        /// <summary>
        /// Gets the database folder.
        /// </summary>
        /// <returns>Task&lt;IFolder&gt;.</returns>
        public virtual Task<NorneDex.Native.Domain.FileSystem.IFolder> GetDatabaseFolderAsync()
        {
            // Created on first use and reused afterwards.
            return _rootFolder.GetDomainFolderAsync("Database");
        }

        /// <summary>
        /// Gets the image cache folder.
        /// </summary>
        /// <returns>Task&lt;IFolder&gt;.</returns>
        public virtual async Task<NorneDex.Native.Domain.FileSystem.IFolder> GetImageCacheFolderAsync()
        {
            // Created on first use and reused afterwards.
            return await _rootFolder.GetDomainFolderAsync("ImageCache");
        }

        /// <summary>
        /// Gets the export folder.
        /// </summary>
        /// <returns>Task&lt;NorneDex.Native.Domain.FileSystem.IFolder&gt;.</returns>
        public virtual Task<NorneDex.Native.Domain.FileSystem.IFolder> GetExportFolderAsync()
        {
            // The share folder here is the same as local storage; subclasses can move it by
            // overriding.
            return _shareFolder.GetDomainFolderAsync("Export");
        }

        /// <summary>
        /// Gets the temporary folder.
        /// </summary>
        /// <returns>Task&lt;NorneDex.Native.Domain.FileSystem.IFolder&gt;.</returns>
        public virtual Task<NorneDex.Native.Domain.FileSystem.IFolder> GetTempFolderAsync()
        {
            // Sits under the share folder, not the root folder, although both are local storage
            // here.
            return _shareFolder.GetDomainFolderAsync("Temp");
        }

        /// <summary>
        /// Excludes the file from backup.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
        public virtual bool ExcludeFolderFromBackup(IFolder folder)
        {
            // Does nothing in this base class and always reports failure; platforms override it.
            return false;
        }

        /// <summary>
        /// Gets the font data asynchronous.
        /// </summary>
        /// <param name="fontName">Name of the font.</param>
        /// <returns>Task&lt;System.Byte[]&gt;.</returns>
        public virtual Task<byte[]> GetFontDataAsync(string fontName)
        {
            // The base class provides no fonts; callers get null and must handle it.
            return Task.FromResult<byte[]>(null);
        }
    }
}
