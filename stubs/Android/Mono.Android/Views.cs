// Stands in for Mono.Android's Android.Views, Android.Views.InputMethods, Android.Widget and
// Android.Resource: views as a tree of plain objects with the properties the app sets. Nothing is
// laid out or drawn on this host; layouts are inflated from the app's layout files (the views and
// their ids, not their other attributes).
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Top = 48,
        Bottom = 80,
        FillVertical = 112
    }

    [Flags]
    public enum WindowManagerFlags
    {
        Fullscreen = 1024
    }

    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public event EventHandler Click;

        public Context Context { get; }

        /// <summary>
        /// A new view's Id is 0 here rather than Android's NO_ID (-1), so FindViewById(0) returns
        /// the first view that was never given an id, whereas on Android an unset id never matches
        /// a search.
        /// </summary>
        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public Drawable Background { get; set; }

        public float Elevation { get; set; }

        public float TranslationZ { get; set; }

        public bool ClipToOutline { get; set; }

        public ViewOutlineProvider OutlineProvider { get; set; } = ViewOutlineProvider.Background;

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>
        /// Set only on the window's decor and content views, so views added beneath them keep null
        /// here, whereas on Android every attached view reports its window's token.
        /// </summary>
        public IBinder WindowToken { get; internal set; }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public void SetBackground(Drawable background)
        {
            Background = background;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetMinimumWidth(int minWidth)
        {
        }

        public void SetMinimumHeight(int minHeight)
        {
        }

        public void SetOutlineSpotShadowColor(int color)
        {
        }

        /// <summary>
        /// Nothing is laid out here, so no view has a visible area.
        /// </summary>
        public bool GetGlobalVisibleRect(Rect r)
        {
            return false;
        }

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewTraversal(id) as T;
        }

        public virtual void Draw(Canvas canvas)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        public void AddView(View child)
        {
            // Does not check whether the child already has a parent, which Android rejects with an
            // exception; the child records no parent in this stub.
            _children.Add(child ?? throw new ArgumentNullException(nameof(child)));
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }

            foreach (var child in _children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
        }
    }

    public sealed class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerFlags Flags { get; set; }
    }

    /// <summary>
    /// Where a view's outline, and so its shadow, comes from.
    /// </summary>
    public sealed class ViewOutlineProvider : Java.Lang.Object
    {
        private ViewOutlineProvider()
        {
        }

        public static ViewOutlineProvider Background { get; } = new ViewOutlineProvider();
    }

    /// <summary>
    /// Builds views from the app's layout resources (Resources/layout/*.xml beside the program):
    /// each element becomes the stand-in view of its name (Android.Widget or Android.Views) with its
    /// android:id; children of a RelativeLayout get RelativeLayout.LayoutParams.
    /// </summary>
    public sealed class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

        private readonly Context _context;

        internal LayoutInflater(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// The layout's views; with a root, they are added to it and the root is returned.
        /// </summary>
        public View Inflate(int resource, ViewGroup root)
        {
            string name = AppResources.GetName(resource, "layout");
            string file = (name != null ? AppResources.GetFile("layout", name) : null)
                ?? throw new Resources.NotFoundException("Layout resource ID #0x" + resource.ToString("x"));
            var view = Create(XDocument.Load(file).Root, root);
            return root ?? view;
        }

        private View Create(XElement element, ViewGroup parent)
        {
            string typeName = element.Name.LocalName;
            var type = typeof(View).Assembly.GetType("Android.Widget." + typeName) ?? typeof(View).Assembly.GetType("Android.Views." + typeName)
                ?? throw new NotSupportedException("The stand-in has no view " + typeName + ".");
            var view = (View)Activator.CreateInstance(type, _context);

            string id = (string)element.Attribute(AndroidNamespace + "id");
            if (id != null)
            {
                view.Id = AppResources.GetId("id", id.Substring(id.IndexOf('/') + 1));
            }

            if (parent != null)
            {
                view.LayoutParameters = parent is Android.Widget.RelativeLayout ? new Android.Widget.RelativeLayout.LayoutParams() : new ViewGroup.LayoutParams();
                parent.AddView(view);
            }

            foreach (var child in element.Elements())
            {
                Create(child, (ViewGroup)view);
            }

            return view;
        }
    }

    /// <summary>
    /// An activity's window: its flags and its view tree, whose content view has the id
    /// Android.Resource.Id.Content.
    /// </summary>
    public sealed class Window : Java.Lang.Object
    {
        internal Window(Context context)
        {
            var decor = new Android.Widget.FrameLayout(context) { WindowToken = new WindowToken() };
            decor.AddView(new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content, WindowToken = decor.WindowToken });
            DecorView = decor;
        }

        public View DecorView { get; }

        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();

        public void AddFlags(WindowManagerFlags flags)
        {
            Attributes.Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Attributes.Flags &= ~flags;
        }

        private sealed class WindowToken : Java.Lang.Object, IBinder
        {
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }

    /// <summary>
    /// The soft keyboard, which the stand-in phone never shows.
    /// </summary>
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Phone = new InputMethodManager();

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return false;
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class TextView : View
    {
        private readonly Drawable[] _compoundDrawables = new Drawable[4];

        public TextView(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Null until set, and null is kept as given, whereas Android's text starts empty and
        /// setting null gives an empty string.
        /// </summary>
        public string Text { get; set; }

        public string Hint { get; set; }

        public GravityFlags Gravity { get; set; }

        public void SetTextColor(Color color)
        {
        }

        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
        }

        public void SetTextIsSelectable(bool selectable)
        {
        }

        public void SetMinWidth(int minPixels)
        {
        }

        public void SetMinHeight(int minPixels)
        {
        }

        /// <summary>
        /// The drawables at the left, top, right and bottom, in that order.
        /// </summary>
        public Drawable[] GetCompoundDrawables()
        {
            return (Drawable[])_compoundDrawables.Clone();
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            _compoundDrawables[0] = left;
            _compoundDrawables[1] = top;
            _compoundDrawables[2] = right;
            _compoundDrawables[3] = bottom;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
        }

        public void SelectAll()
        {
        }
    }

    public class Button : TextView
    {
        /// <summary>
        /// A button has its style's background, as on Android.
        /// </summary>
        public Button(Context context)
            : base(context)
        {
            Background = new Drawable();
        }
    }

    public class Switch : Button
    {
        public Switch(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// Changes only when set directly: PerformClick here raises Click but does not toggle it,
        /// unlike Android, where clicking a compound button flips its checked state.
        /// </summary>
        public bool Checked { get; set; }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public void SetImageDrawable(Drawable drawable)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }
    }

    public class ListView : ViewGroup
    {
        public ListView(Context context)
            : base(context)
        {
        }

        public Color CacheColorHint { get; set; }

        public void SetSelector(int resID)
        {
        }
    }

    public enum LayoutRules
    {
        Above = 2,
        AlignParentBottom = 12
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context)
            : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public void AddRule(LayoutRules verb)
            {
            }

            public void AddRule(LayoutRules verb, int subject)
            {
            }

            public void RemoveRule(LayoutRules verb)
            {
            }
        }
    }
}

namespace Android
{
    /// <summary>
    /// The framework's resource ids.
    /// </summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Content = 0x01020002;
        }

        public static class Color
        {
            public const int Transparent = 0x0106000d;
        }
    }
}
