// Stands in for Plugin.Media's CrossMedia: the camera of the device. The stand-in device has no
// camera to take a photo with, so a photo request answers as if the user cancelled (null).
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new Media();

        private sealed class Media : IMedia
        {
            public Task<bool> Initialize()
            {
                return Task.FromResult(true);
            }

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                return Task.FromResult<MediaFile>(null);
            }
        }
    }
}
