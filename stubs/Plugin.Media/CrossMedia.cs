// Stands in for Plugin.Media's CrossMedia: the camera of the device. As the plugin does on a phone, it hands the
// photo request on to Xamarin.Essentials' media picker, whose stand-in gives the picture file that NORNEDEX_PICTURE
// names, else none (the user cancelled).
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;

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

            public async Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                FileResult photo = await MediaPicker.CapturePhotoAsync();
                return photo == null ? null : new MediaFile(photo.FullPath);
            }
        }
    }
}
