namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Interface for providing basic device information.
    /// </summary>
    public interface IDeviceInfoService
    {
        /// <summary>
        /// Gets the height of the screen in pixels.
        /// </summary>
        int ScreenHeight { get; }

        /// <summary>
        /// Gets the width of the screen in pixels.
        /// </summary>
        int ScreenWidth { get; }

        /// <summary>
        /// Gets the device ID.
        /// </summary>
        string DeviceId { get; }

        /// <summary>
        /// Gets the device's manufacturer.
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// Gets the device's model name.
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Gets the name and version of the operating system running on the device.
        /// </summary>
        string OperatingSystem { get; }

        /// <summary>
        /// Gets a value indiciating of the front camera is available.
        /// </summary>
        bool IsFrontCameraAvailable { get; }

        /// <summary>
        /// Gets a value indicating if the rear camera is available.
        /// </summary>
        bool IsRearCameraAvailable { get; }

        /// <summary>
        /// Gets a value indicating if this a running on a simulator.
        /// </summary>
        bool IsSimulator { get; }

        /// <summary>
        /// Gets platform (android or ios).
        /// </summary>
        string Platform { get; }

        /// <summary>
        /// Gets operating system version.
        /// </summary>
        string OperatingSystemVersion { get; }
    }
}
