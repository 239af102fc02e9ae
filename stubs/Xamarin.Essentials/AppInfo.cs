// Stands in for Xamarin.Essentials.AppInfo: the installed app's version on the stand-in device.
namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        public static string VersionString => "1.0.0";

        public static string BuildString => "1";
    }
}
