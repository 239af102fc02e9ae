// Stands in for Xamarin.Essentials.DeviceInfo, DevicePlatform and DeviceIdiom: the stand-in device
// is an Android phone.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static Version Version => new Version(13, 0);

        public static DeviceIdiom Idiom => DeviceIdiom.Phone;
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
