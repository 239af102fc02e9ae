// Stands in for AndroidX (AppCompat, Core): the app-compat activity, colour lookup, the file provider
// that shares the app's files as content URIs, and pinned home-screen shortcuts, which the stand-in
// phone's launcher pins at once (Android.App.StandInPhone.Pinned).
using System;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// One of the app's colours ("#RRGGBB" or "#AARRGGBB"), as ARGB.
        /// </summary>
        public static int GetColor(Context context, int id)
        {
            string value = AppResources.GetValue(id, "color") ?? throw new Resources.NotFoundException("Color resource ID #0x" + id.ToString("x", CultureInfo.InvariantCulture));
            uint argb = uint.Parse(value.TrimStart('#'), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return unchecked((int)(value.Length == 7 ? argb | 0xFF000000 : argb));
        }
    }

    /// <summary>
    /// Shares files as "content://{authority}{path}" URIs, which the phone's content resolver opens.
    /// </summary>
    public static class FileProvider
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            string path = System.IO.Path.GetFullPath(file.Path);
            return Android.Net.Uri.Parse("content://" + authority + string.Join("/", path.Split('/').Select(Uri.EscapeDataString)));
        }
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public sealed class IconCompat : Java.Lang.Object
    {
        private IconCompat()
        {
        }

        public static IconCompat CreateWithAdaptiveBitmap(Bitmap bits)
        {
            return new IconCompat();
        }

        public static IconCompat CreateWithResource(Context context, int resId)
        {
            return new IconCompat();
        }
    }
}

namespace AndroidX.Core.Content.PM
{
    /// <summary>
    /// A home-screen shortcut: its id, label, icon and the intent a tap on it starts.
    /// </summary>
    public sealed class ShortcutInfoCompat : Java.Lang.Object
    {
        private ShortcutInfoCompat()
        {
        }

        public string ShortLabel { get; private set; }

        public Intent Intent { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            private readonly ShortcutInfoCompat _info;

            public Builder(Context context, string id)
            {
                _info = new ShortcutInfoCompat();
            }

            public Builder SetIntent(Intent intent)
            {
                _info.Intent = intent;
                return this;
            }

            public Builder SetShortLabel(string shortLabel)
            {
                _info.ShortLabel = shortLabel;
                return this;
            }

            public Builder SetIcon(AndroidX.Core.Graphics.Drawable.IconCompat icon)
            {
                return this;
            }

            public ShortcutInfoCompat Build()
            {
                return _info;
            }
        }
    }

    public static class ShortcutManagerCompat
    {
        public static bool IsRequestPinShortcutSupported(Context context)
        {
            return true;
        }

        /// <summary>
        /// The launcher pins the shortcut at once, without asking the user.
        /// </summary>
        public static bool RequestPinShortcut(Context context, ShortcutInfoCompat shortcut, IntentSender callback)
        {
            StandInPhone.Pinned(shortcut);
            return true;
        }
    }
}

namespace Android.Content
{
    public sealed class IntentSender : Java.Lang.Object
    {
    }
}
