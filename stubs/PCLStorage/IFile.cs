// Stands in for PCLStorage.IFile and FileSystemFile: a file on System.IO.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    public interface IFile
    {
        string Name { get; }

        string Path { get; }

        Task DeleteAsync();

        Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);
    }

    public class FileSystemFile : IFile
    {
        public FileSystemFile(string path)
        {
            Path = path;
        }

        public string Name => System.IO.Path.GetFileName(Path);

        public string Path { get; }

        public Task DeleteAsync()
        {
            File.Delete(Path);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Read opens an existing file for reading; ReadAndWrite opens it, or creates it, for both.
        /// </summary>
        public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default)
        {
            Stream stream = fileAccess == FileAccess.Read
                ? new FileStream(Path, FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite)
                : new FileStream(Path, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, FileShare.Read);
            return Task.FromResult(stream);
        }
    }
}
