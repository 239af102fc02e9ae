// Stands in for Plugin.DeviceOrientation.Abstractions' IDeviceOrientation and DeviceOrientations:
// the calls on the screen orientation and the orientations.
namespace Plugin.DeviceOrientation.Abstractions
{
    public interface IDeviceOrientation
    {
        DeviceOrientations CurrentOrientation { get; }

        /// <summary>
        /// Keeps the screen in <paramref name="orientation"/> however the device is turned.
        /// </summary>
        void LockOrientation(DeviceOrientations orientation);

        /// <summary>
        /// Lets the screen follow the device again.
        /// </summary>
        void UnlockOrientation();
    }

    public enum DeviceOrientations
    {
        Portrait
    }
}
