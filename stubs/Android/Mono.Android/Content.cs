// Stands in for Mono.Android's Android.Content (Context, ContextWrapper, Intent, RestrictionsManager,
// ContentResolver), Android.Content.Res (Resources, AssetManager), Android.Content.PM, Android.Util,
// Android.Database, Android.Net.Uri and Android.Provider. Every context is a view of the one stand-in
// phone (Android.App.StandInPhone): its package, screen, files and the intents sent out of the app;
// the app's own resources are its resource files beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    /// <summary>
    /// Access to the phone's resources, services and activities.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string RestrictionsService = "restrictions";
        public const string NotificationService = "notification";

        public virtual Context ApplicationContext => Application.Context;

        public virtual string PackageName => StandInPhone.PackageName;

        public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo(PackageName);

        public virtual Resources Resources => Resources.Phone;

        public virtual AssetManager Assets => AssetManager.Phone;

        public virtual ContentResolver ContentResolver => ContentResolver.Phone;

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        /// <summary>
        /// The phone's service of that name, or null for one the stand-in does not have.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return StandInPhone.GetSystemService(this, name);
        }

        public virtual void StartActivity(Intent intent)
        {
            StandInPhone.StartActivity(intent ?? throw new ArgumentNullException(nameof(intent)));
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper(Context context)
        {
        }
    }

    public sealed class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
        }
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1
    }

    /// <summary>
    /// A request to start an activity: an action with data and extras, or an activity class of this
    /// app.
    /// </summary>
    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraBcc = "android.intent.extra.BCC";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type ?? throw new ArgumentNullException(nameof(type));
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; private set; }

        public string Type { get; private set; }

        public string Package { get; private set; }

        public ActivityFlags Flags { get; private set; }

        /// <summary>
        /// The activity class of this app the intent names, if any.
        /// </summary>
        public Type ComponentType { get; }

        public Bundle Extras { get; } = new Bundle();

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            Data = null;
            Type = type;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras.Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            Extras.Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, IParcelable value)
        {
            Extras.Put(name, value);
            return this;
        }

        public Intent PutParcelableArrayListExtra(string name, IList<IParcelable> value)
        {
            Extras.Put(name, value);
            return this;
        }

        public string GetStringExtra(string name)
        {
            return Extras.Get(name) as string;
        }

        public Java.Lang.Object GetParcelableExtra(string name)
        {
            return Extras.Get(name) as Java.Lang.Object;
        }

        public override string ToString()
        {
            return "Intent { " + (ComponentType != null ? "cmp=" + ComponentType.Name : "act=" + Action)
                + (Data != null ? " dat=" + Data : string.Empty) + (Type != null ? " typ=" + Type : string.Empty)
                + (Package != null ? " pkg=" + Package : string.Empty) + " }";
        }
    }

    /// <summary>
    /// The app restrictions a device administrator set.
    /// </summary>
    public sealed class RestrictionsManager : Java.Lang.Object
    {
        internal static readonly RestrictionsManager Phone = new RestrictionsManager();

        /// <summary>
        /// The phone's one restrictions bundle; empty until the host puts values in it.
        /// </summary>
        public Bundle ApplicationRestrictions { get; } = new Bundle();
    }

    /// <summary>
    /// Opens and queries content URIs: file URIs and the URIs FileProvider hands out.
    /// </summary>
    public sealed class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Phone = new ContentResolver();

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            return File.OpenRead(LocalPath(uri) ?? throw new FileNotFoundException("No content provider for " + uri));
        }

        /// <summary>
        /// One row holding the file's display name (_display_name), or null when the URI names no
        /// file.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            string path = LocalPath(uri);
            if (path == null || !File.Exists(path))
            {
                return null;
            }

            var row = new Dictionary<string, string>
            {
                [Android.Provider.MediaStore.MediaColumns.DisplayName] = System.IO.Path.GetFileName(path)
            };
            return new Android.Database.RowCursor(projection, row);
        }

        private static string LocalPath(Android.Net.Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            if (string.Equals(uri.Scheme, "file", StringComparison.OrdinalIgnoreCase))
            {
                return uri.Path;
            }

            return string.Equals(uri.Scheme, "content", StringComparison.OrdinalIgnoreCase) && uri.Authority != null
                && uri.Authority.EndsWith(".fileprovider", StringComparison.Ordinal) ? uri.Path : null;
        }
    }
}

namespace Android.Content.PM
{
    public sealed class ApplicationInfo : Java.Lang.Object
    {
        internal ApplicationInfo(string packageName)
        {
            PackageName = packageName;
        }

        public string PackageName { get; }
    }

    /// <summary>
    /// How an activity is started when an instance of it runs already: Multiple makes a new one each time; SingleTop
    /// hands the intent to the instance on top; SingleTask and SingleInstance bring the one instance to the front,
    /// closing what lies over it, and hand it the intent.
    /// </summary>
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The phone's resources: its screen, its locale and the framework's status bar height; and the
    /// app's own resources (AppResources).
    /// </summary>
    public sealed class Resources : Java.Lang.Object
    {
        internal static readonly Resources Phone = new Resources();

        private const int StatusBarHeightId = 0x01050000;

        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics(2f, 720, 1280);

        public Configuration Configuration => new Configuration(new Java.Util.Locale(RegionInfo.CurrentRegion.TwoLetterISORegionName));

        /// <summary>
        /// The id of a resource, or 0 when there is none.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (defPackage == StandInPhone.PackageName)
            {
                return AppResources.GetId(defType, name);
            }

            return name == "status_bar_height" && defType == "dimen" && defPackage == "android" ? StatusBarHeightId : 0;
        }

        /// <summary>
        /// The status bar is 24 dp high.
        /// </summary>
        public int GetDimensionPixelSize(int id)
        {
            return id == StatusBarHeightId ? (int)(24 * DisplayMetrics.Density) : throw new NotFoundException("Resource ID #0x" + id.ToString("x", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// One of the app's strings.
        /// </summary>
        public string GetString(int id)
        {
            return AppResources.GetValue(id, "string") ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x", CultureInfo.InvariantCulture));
        }

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message)
                : base(message)
            {
            }
        }
    }

    /// <summary>
    /// The app's compiled resources as the build leaves them beside the program: "Resources/R.txt",
    /// the list of resource ids aapt made ("int layout appcardview 0x7f040000"), and the resource
    /// files under "Resources" (layout/*.xml, values/*.xml). Without them the app has no resources.
    /// </summary>
    internal static class AppResources
    {
        private static readonly Lazy<List<(string Type, string Name, int Id)>> Symbols = new Lazy<List<(string, string, int)>>(LoadSymbols);

        internal static string Folder => System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>
        /// The id of the resource, or 0 when the app has none of that type and name.
        /// </summary>
        internal static int GetId(string type, string name)
        {
            return Symbols.Value.FirstOrDefault(symbol => symbol.Type == type && symbol.Name == name).Id;
        }

        /// <summary>
        /// The name of the resource of that type and id, or null.
        /// </summary>
        internal static string GetName(int id, string type)
        {
            return Symbols.Value.FirstOrDefault(symbol => symbol.Id == id && symbol.Type == type).Name;
        }

        /// <summary>
        /// The file of a file resource (a layout...) in its folder, or null. The names aapt gives
        /// are lower case; the file may keep its own case.
        /// </summary>
        internal static string GetFile(string type, string name)
        {
            string folder = System.IO.Path.Combine(Folder, type);
            return Directory.Exists(folder)
                ? Directory.GetFiles(folder).FirstOrDefault(file => string.Equals(System.IO.Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase))
                : null;
        }

        /// <summary>
        /// The text of the value resource of that type (string, color), from its elements in
        /// values/*.xml, or null.
        /// </summary>
        internal static string GetValue(int id, string type)
        {
            string name = GetName(id, type);
            string values = System.IO.Path.Combine(Folder, "values");
            if (name == null || !Directory.Exists(values))
            {
                return null;
            }

            return Directory.GetFiles(values, "*.xml")
                .SelectMany(file => XDocument.Load(file).Root.Elements(type))
                .FirstOrDefault(element => (string)element.Attribute("name") == name)?.Value;
        }

        private static List<(string Type, string Name, int Id)> LoadSymbols()
        {
            string file = System.IO.Path.Combine(Folder, "R.txt");
            if (!File.Exists(file))
            {
                return new List<(string, string, int)>();
            }

            return File.ReadAllLines(file)
                .Select(line => line.Split(' '))
                .Where(parts => parts.Length == 4 && parts[0] == "int" && parts[3].StartsWith("0x", StringComparison.Ordinal))
                .Select(parts => (parts[1], parts[2], int.Parse(parts[3].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)))
                .ToList();
        }
    }

    public sealed class Configuration : Java.Lang.Object
    {
        internal Configuration(Java.Util.Locale locale)
        {
            Locale = locale;
        }

        public Java.Util.Locale Locale { get; }
    }

    /// <summary>
    /// The app's assets: the files under "Assets" beside the program.
    /// </summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Phone = new AssetManager();

        public Stream Open(string fileName)
        {
            return File.OpenRead(System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
        }
    }
}

namespace Android.Util
{
    public sealed class DisplayMetrics : Java.Lang.Object
    {
        internal DisplayMetrics(float density, int widthPixels, int heightPixels)
        {
            Density = density;
            WidthPixels = widthPixels;
            HeightPixels = heightPixels;
        }

        /// <summary>
        /// Pixels per device-independent unit.
        /// </summary>
        public float Density { get; }

        public int WidthPixels { get; }

        public int HeightPixels { get; }
    }
}

namespace Android.Database
{
    public interface ICursor : Android.Runtime.IJavaObject
    {
        bool MoveToFirst();

        int GetColumnIndexOrThrow(string columnName);

        string GetString(int columnIndex);

        void Close();
    }

    /// <summary>
    /// A cursor over one row.
    /// </summary>
    internal sealed class RowCursor : Java.Lang.Object, ICursor
    {
        private readonly string[] _columns;
        private readonly Dictionary<string, string> _row;
        private bool _onRow;

        internal RowCursor(string[] columns, Dictionary<string, string> row)
        {
            _columns = columns;
            _row = row;
        }

        public bool MoveToFirst()
        {
            _onRow = true;
            return true;
        }

        public int GetColumnIndexOrThrow(string columnName)
        {
            int index = Array.IndexOf(_columns, columnName);
            return index >= 0 ? index : throw new ArgumentException("column '" + columnName + "' does not exist");
        }

        public string GetString(int columnIndex)
        {
            if (!_onRow)
            {
                throw new InvalidOperationException("The cursor is not on a row.");
            }

            return _row.TryGetValue(_columns[columnIndex], out var value) ? value : null;
        }

        public void Close()
        {
            _onRow = false;
        }
    }
}

namespace Android.Net
{
    /// <summary>
    /// A URI such as "tel:123", "geo:0,0?q=..." or "content://authority/path".
    /// </summary>
    public sealed class Uri : Java.Lang.Object, IParcelable
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public string Scheme
        {
            get
            {
                int colon = _text.IndexOf(':');
                return colon > 0 ? _text.Substring(0, colon) : null;
            }
        }

        public string Authority => System.Uri.TryCreate(_text, UriKind.Absolute, out var uri) && _text.Contains("://") ? uri.Authority : null;

        public string Path => System.Uri.TryCreate(_text, UriKind.Absolute, out var uri) && _text.Contains("://") ? System.Uri.UnescapeDataString(uri.AbsolutePath) : null;

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString ?? throw new ArgumentNullException(nameof(uriString)));
        }

        public override string ToString()
        {
            return _text;
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public static class MediaColumns
        {
            public const string DisplayName = "_display_name";
        }
    }
}
