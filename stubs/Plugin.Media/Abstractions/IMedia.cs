// Stands in for Plugin.Media.Abstractions' IMedia, StoreCameraMediaOptions and MediaFile: the
// camera's calls, the options of a photo and the photo taken.
using System.IO;
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        /// <summary>
        /// Readies the plugin; true when done.
        /// </summary>
        Task<bool> Initialize();

        /// <summary>
        /// Lets the user take a photo; null when the user cancelled.
        /// </summary>
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }

    public class StoreCameraMediaOptions
    {
    }

    /// <summary>
    /// A photo stored at <see cref="Path"/>.
    /// </summary>
    public class MediaFile
    {
        internal MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }
    }
}
