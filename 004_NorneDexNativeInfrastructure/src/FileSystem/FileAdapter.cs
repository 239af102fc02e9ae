using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Domain.FileSystem;
using FileAccess = NorneDex.Native.Domain.FileSystem.FileAccess;

namespace NorneDex.Native.Infrastructure.FileSystem
{
    /// <Summary>
    /// Class FileAdapter.
    /// Implements the <see cref="IFile" />
    /// </Summary>
    /// <seealso cref="IFile" />
    public class FileAdapter : IFile
    {
        /// <summary>
        /// The file
        /// </summary>
        private readonly PCLStorage.IFile _file;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileAdapter" /> class.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <exception cref="ArgumentNullException">file</exception>
        /// <exception cref="ArgumentNullException">file</exception>
        public FileAdapter(PCLStorage.IFile file)
        {
            // Every member forwards to this file, so a null here would otherwise fail on first
            // use.
            _file = file ?? throw new ArgumentNullException(nameof(file));
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name => _file.Name;

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <value>The path.</value>
        public string Path => _file.Path;

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        /// <returns>Task.</returns>
        public Task DeleteAsync()
        {
            return _file.DeleteAsync();
        }

        /// <summary>
        /// Opens the asynchronous.
        /// </summary>
        /// <param name="fileAccess">The file access.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Stream.</returns>
        public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default)
        {
            // The cast relies on the domain FileAccess values matching PCLStorage's enum one for
            // one.
            return _file.OpenAsync((PCLStorage.FileAccess)fileAccess, cancellationToken);
        }

        /// <inheritdoc />
        public async Task WriteAllStreamAsync(Stream stream)
        {
            using var fileStream = await _file.OpenAsync(PCLStorage.FileAccess.ReadAndWrite).ConfigureAwait(false);

            // Truncates first. Without it, writing shorter content over a longer file would leave
            // the old bytes at the end.
            fileStream.SetLength(0);

            // Copies from the source stream's current position. The caller keeps ownership of that
            // stream and this method never disposes it.
            await stream.CopyToAsync(fileStream).ConfigureAwait(false);
        }
    }
}
