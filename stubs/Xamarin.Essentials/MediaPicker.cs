// Stands in for Xamarin.Essentials.MediaPicker and FileResult: the stand-in device has no camera or
// photo library, so each request is recorded and ends as if the user cancelled (null).
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MediaPicker
    {
        /// <summary>
        /// The stand-in phone has a camera; taking a photo with it answers none, as if the user cancelled.
        /// </summary>
        public static bool IsCaptureSupported => true;

        public static Task<FileResult> CapturePhotoAsync()
        {
            StandInDevice.Record("MediaPicker.CapturePhotoAsync");
            return Task.FromResult<FileResult>(null);
        }

        public static Task<FileResult> PickPhotoAsync()
        {
            StandInDevice.Record("MediaPicker.PickPhotoAsync");
            return Task.FromResult<FileResult>(null);
        }
    }

    /// <summary>
    /// A picked file on the device.
    /// </summary>
    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);

        public Task<Stream> OpenReadAsync()
        {
            return Task.FromResult<Stream>(File.OpenRead(FullPath));
        }
    }
}
