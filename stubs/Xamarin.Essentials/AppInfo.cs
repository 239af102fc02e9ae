// Stands in for Xamarin.Essentials.AppInfo: the installed app's version on the stand-in device, as the app's Android
// manifest gives it (versionName and versionCode); the Android head's build puts the manifest beside the program.
using System;
using System.IO;
using System.Xml.Linq;

namespace Xamarin.Essentials
{
    public static class AppInfo
    {
        private static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        private static readonly Lazy<XElement> Manifest = new Lazy<XElement>(() =>
            XElement.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")));

        public static string VersionString => (string)Manifest.Value.Attribute(Android + "versionName");

        public static string BuildString => (string)Manifest.Value.Attribute(Android + "versionCode");
    }
}
