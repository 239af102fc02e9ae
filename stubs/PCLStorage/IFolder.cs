// Stands in for PCLStorage.IFolder and FileSystemFolder: a folder on System.IO.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    public interface IFolder
    {
        string Path { get; }

        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);

        Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default);

        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option);

        Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default);
    }

    public class FileSystemFolder : IFolder
    {
        public FileSystemFolder(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>
        /// ReplaceExisting empties an existing file; OpenIfExists keeps it.
        /// </summary>
        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
        {
            string path = System.IO.Path.Combine(Path, desiredName);
            using (new FileStream(path, option == CreationCollisionOption.ReplaceExisting ? FileMode.Create : FileMode.OpenOrCreate))
            {
            }

            return Task.FromResult<IFile>(new FileSystemFile(path));
        }

        /// <summary>
        /// Throws <see cref="FileNotFoundException"/> when the folder holds no such file.
        /// </summary>
        public Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default)
        {
            string path = System.IO.Path.Combine(Path, name);
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("File not found: " + path, path);
            }

            return Task.FromResult<IFile>(new FileSystemFile(path));
        }

        /// <summary>
        /// ReplaceExisting deletes an existing folder with its content first; OpenIfExists keeps it.
        /// </summary>
        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option)
        {
            string path = System.IO.Path.Combine(Path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }

            Directory.CreateDirectory(path);
            return Task.FromResult<IFolder>(new FileSystemFolder(path));
        }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default)
        {
            string path = System.IO.Path.Combine(Path, name);
            ExistenceCheckResult result = File.Exists(path) ? ExistenceCheckResult.FileExists
                : Directory.Exists(path) ? ExistenceCheckResult.FolderExists
                : ExistenceCheckResult.NotFound;
            return Task.FromResult(result);
        }
    }
}
