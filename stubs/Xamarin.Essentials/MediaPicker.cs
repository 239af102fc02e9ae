// Stands in for Xamarin.Essentials.MediaPicker and FileResult: the stand-in device's camera and photo library
// both give the picture file that the environment variable NORNEDEX_PICTURE names; when it is unset, each request
// ends as if the user cancelled (null). Each request is recorded.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class MediaPicker
    {
        /// <summary>
        /// The stand-in phone has a camera.
        /// </summary>
        public static bool IsCaptureSupported => true;

        public static Task<FileResult> CapturePhotoAsync()
        {
            StandInDevice.Record("MediaPicker.CapturePhotoAsync");
            return Task.FromResult(Picture());
        }

        public static Task<FileResult> PickPhotoAsync()
        {
            StandInDevice.Record("MediaPicker.PickPhotoAsync");
            return Task.FromResult(Picture());
        }

        private static FileResult Picture()
        {
            string path = Environment.GetEnvironmentVariable("NORNEDEX_PICTURE");
            return string.IsNullOrWhiteSpace(path) ? null : new FileResult(Path.GetFullPath(path));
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
