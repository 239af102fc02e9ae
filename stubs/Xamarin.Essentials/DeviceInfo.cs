// Stands in for Xamarin.Essentials.DeviceInfo, DevicePlatform and DeviceIdiom: the stand-in device
// is a virtual Android phone.
using System;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Every value is fixed here; Xamarin.Essentials reads them from the running device.
    /// </summary>
    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static Version Version => new Version(13, 0);

        public static DeviceIdiom Idiom => DeviceIdiom.Phone;

        public static string Manufacturer => "NorneDex";

        public static string Model => "Stand-in phone";

        public static DeviceType DeviceType => DeviceType.Virtual;
    }

    public enum DeviceType
    {
        Physical,
        Virtual
    }

    public enum DevicePlatform
    {
        Android,
        iOS,
        UWP
    }

    public enum DeviceIdiom
    {
        Phone,
        Tablet
    }
}
