// Stands in for Plugin.DeviceOrientation's CrossDeviceOrientation: the screen orientation of the
// device. The stand-in device is held upright, so it answers portrait; a lock holds the orientation
// it was given until it is unlocked.
using Plugin.DeviceOrientation.Abstractions;

namespace Plugin.DeviceOrientation
{
    public static class CrossDeviceOrientation
    {
        public static IDeviceOrientation Current { get; } = new DeviceOrientation();

        private sealed class DeviceOrientation : IDeviceOrientation
        {
            private DeviceOrientations? _locked;

            public DeviceOrientations CurrentOrientation => _locked ?? DeviceOrientations.Portrait;

            public void LockOrientation(DeviceOrientations orientation)
            {
                _locked = orientation;
            }

            public void UnlockOrientation()
            {
                _locked = null;
            }
        }
    }
}
