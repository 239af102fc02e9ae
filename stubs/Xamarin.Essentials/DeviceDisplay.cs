// Stands in for Xamarin.Essentials.DeviceDisplay: the stand-in phone's screen, 720 x 1280 pixels, as the Android
// stand-in reports it to Xamarin.Forms.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(720, 1280);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }

        public double Height { get; }
    }
}
