using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;

namespace cyrolin.Core.Model
{
    /// <summary>
    /// A file the user picked, took or drew: its name and a way to read it again, as often as needed.
    /// </summary>
    public class FileReference
    {
        private readonly Func<Stream> _openRead;

        public string FileName { get; }

        private FileReference(string fileName, Func<Stream> openRead)
        {
            FileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
            _openRead = openRead ?? throw new ArgumentNullException(nameof(openRead));
        }

        /// <summary>
        /// A file held in memory; each read starts a new stream over the same bytes.
        /// </summary>
        public static FileReference FromBytes(byte[] data, string fileName)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            return new FileReference(fileName, () => new MemoryStream(data, false));
        }

        /// <summary>
        /// A file the media picker gave.
        /// </summary>
        public static FileReference FromFileResult(FileResult fileResult)
        {
            if (fileResult == null) throw new ArgumentNullException(nameof(fileResult));
            return new FileReference(fileResult.FileName, () => File.OpenRead(fileResult.FullPath));
        }

        /// <summary>
        /// A photo the camera plugin stored.
        /// </summary>
        public static FileReference FromMediaFile(MediaFile mediaFile)
        {
            if (mediaFile == null) throw new ArgumentNullException(nameof(mediaFile));
            return new FileReference(Path.GetFileName(mediaFile.Path), mediaFile.GetStream);
        }

        public Stream OpenRead()
        {
            return _openRead();
        }

        public Task<Stream> OpenReadAsync()
        {
            return Task.Run(_openRead);
        }
    }
}
