// Stands in for Xamarin.Forms.Platform.Android's renderers and effects: the base classes 008's
// renderers and effects derive from, and the attribute that registers a renderer. Nothing creates
// renderers or gives them elements on this host, and nothing is measured or drawn.
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            NewElement = newElement;
        }

        public TElement NewElement { get; }
    }

    /// <summary>
    /// The native view group standing for one element.
    /// </summary>
    public class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer(Context context)
            : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A renderer that shows its element through one native view, the control.
    /// </summary>
    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        public ViewRenderer(Context context)
            : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        /// <summary>
        /// A new element gets the control CreateNativeControl makes, if there is none yet.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                var control = CreateNativeControl();
                if (control != null)
                {
                    SetNativeControl(control);
                }
            }
        }

        protected virtual TNativeView CreateNativeControl()
        {
            return default(TNativeView);
        }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            AddView(control);
        }
    }

    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context)
            : base(context)
        {
        }

        protected override TextView CreateNativeControl()
        {
            return new TextView(Context);
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context)
            : base(context)
        {
        }

        protected override EditText CreateNativeControl()
        {
            return new EditText(Context);
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, EditText>
    {
        public EditorRenderer(Context context)
            : base(context)
        {
        }

        protected override EditText CreateNativeControl()
        {
            return new EditText(Context);
        }
    }

    /// <summary>
    /// Shows the date as text; a tap opens the date dialog (CreateDatePickerDialog).
    /// </summary>
    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context)
            : base(context)
        {
        }

        protected override EditText CreateNativeControl()
        {
            return new EditText(Context);
        }

        /// <summary>
        /// The month counts from 0, as on Android.
        /// </summary>
        protected virtual DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
        {
            return new DatePickerDialog(Context);
        }
    }

    /// <summary>
    /// Shows the time as text; a tap opens the time dialog (CreateTimePickerDialog).
    /// </summary>
    public class TimePickerRenderer : ViewRenderer<TimePicker, EditText>
    {
        public TimePickerRenderer(Context context)
            : base(context)
        {
        }

        protected override EditText CreateNativeControl()
        {
            return new EditText(Context);
        }

        protected virtual TimePickerDialog CreateTimePickerDialog(int hours, int minutes)
        {
            return new TimePickerDialog(Context);
        }
    }

    /// <summary>
    /// Makes the native views of view cells.
    /// </summary>
    public class ViewCellRenderer
    {
        protected virtual AView GetCellCore(Cell item, AView convertView, ViewGroup parent, Context context)
        {
            return convertView ?? new FrameLayout(context);
        }
    }

    /// <summary>
    /// An effect whose container is the element's native view group and whose control is the
    /// native view inside it.
    /// </summary>
    public abstract class PlatformEffect : PlatformEffect<ViewGroup, AView>
    {
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context)
            : base(context)
        {
        }

        protected override global::Android.Widget.Button CreateNativeControl()
        {
            return new global::Android.Widget.Button(Context);
        }
    }

    public class FrameRenderer : VisualElementRenderer<Frame>
    {
        public FrameRenderer(Context context)
            : base(context)
        {
        }
    }
}

namespace Xamarin.Forms
{
    /// <summary>
    /// Registers the renderer of a kind of element with Xamarin.Forms' registrar.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }
}
