/*
 * Declares a device file's name and path with asynchronous deletion, opening a stream in a given
 * FileAccess mode with optional cancellation, and writing a whole stream into the file.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.FileSystem
{
    /// <summary>
    /// A file on the device.
    /// </summary>
    public interface IFile
    {
        string Name { get; }

        string Path { get; }

        Task DeleteAsync();

        Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);

        Task WriteAllStreamAsync(Stream stream);
    }
}
