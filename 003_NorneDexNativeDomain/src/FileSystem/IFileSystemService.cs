/*
 * Gives the root, share and log folders as properties and the database, image cache, export and
 * temp folders through asynchronous getters, plus excluding a folder from backup with a bool
 * result and reading font data by name.
 */
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.FileSystem
{
    /// <summary>
    /// The app's folders on the device.
    /// </summary>
    public interface IFileSystemService
    {
        IFolder RootFolder { get; }

        IFolder ShareFolder { get; }

        IFolder LogFolder { get; }

        Task<IFolder> GetDatabaseFolderAsync();

        Task<IFolder> GetImageCacheFolderAsync();

        Task<IFolder> GetExportFolderAsync();

        Task<IFolder> GetTempFolderAsync();

        bool ExcludeFolderFromBackup(IFolder folder);

        Task<byte[]> GetFontDataAsync(string fontName);
    }
}
