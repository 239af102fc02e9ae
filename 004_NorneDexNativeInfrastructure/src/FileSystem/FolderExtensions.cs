/*
 * Extends PCLStorage folders with one helper that opens a named child folder, creating it on first
 * use, and wraps it in FolderAdapter so callers such as FileSystemServiceBase get the domain
 * folder type.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.FileSystem;
using PCLStorage;
using CreationCollisionOption = NorneDex.Native.Domain.FileSystem.CreationCollisionOption;
using FileAccess = NorneDex.Native.Domain.FileSystem.FileAccess;
using IFolder = NorneDex.Native.Domain.FileSystem.IFolder;

namespace NorneDex.Native.Infrastructure.FileSystem
{
    /// <Summary>
    /// Class FolderExtensions.
    /// </Summary>
    internal static class FolderExtensions
    {
        /// <summary>
        /// Gets the domain folder asynchronous.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="folderName">Name of the folder.</param>
        /// <returns>Task&lt;IFolder&gt;.</returns>
        /// <exception cref="ArgumentNullException">folderName</exception>
        public static async Task<NorneDex.Native.Domain.FileSystem.IFolder> GetDomainFolderAsync(this PCLStorage.IFolder folder, string folderName)
        {
            // A null name throws before any storage call, so no folder is created.
            if (folderName == null)
            {
                throw new ArgumentNullException(nameof(folderName));
            }

            // OpenIfExists makes repeated calls with the same name return the existing folder
            // instead of failing.
            return new FolderAdapter(await folder.CreateFolderAsync(folderName, PCLStorage.CreationCollisionOption.OpenIfExists).ConfigureAwait(false));
        }
    }
}
