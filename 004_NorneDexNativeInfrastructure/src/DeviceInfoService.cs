/*
 * Reads device facts from Xamarin.Essentials afresh on each access; the device id is the
 * installation id kept by the settings service, not a hardware id.
 */
using NorneDex.Native.Domain;
using Xamarin.Essentials;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The device the app runs on, as Xamarin.Essentials tells it; the installation id serves as the device's id.
    /// </summary>
    internal class DeviceInfoService : IDeviceInfoService
    {
        /// <summary>
        /// The display height in pixels, with any fraction dropped by the cast.
        /// </summary>
        public int ScreenHeight => (int)DeviceDisplay.MainDisplayInfo.Height;

        public int ScreenWidth => (int)DeviceDisplay.MainDisplayInfo.Width;

        public string DeviceId => ServiceLocatorCore.SettingsService.InstallationId;

        public string Manufacturer => DeviceInfo.Manufacturer;

        public string Model => DeviceInfo.Model;

        public string OperatingSystem => DeviceInfo.Platform.ToString();

        /// <summary>
        /// Tells whether media capture is supported at all, so it gives the same answer as the rear
        /// camera.
        /// </summary>
        public bool IsFrontCameraAvailable => MediaPicker.IsCaptureSupported;

        public bool IsRearCameraAvailable => MediaPicker.IsCaptureSupported;

        public bool IsSimulator => DeviceInfo.DeviceType == DeviceType.Virtual;

        public string Platform => DeviceInfo.Platform.ToString();

        public string OperatingSystemVersion => DeviceInfo.Version.ToString();
    }
}
