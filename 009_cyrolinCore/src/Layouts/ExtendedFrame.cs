using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    /// <summary>
    /// A frame whose corners can each have their own radius; the platform renderer clips the frame
    /// and its content to them.
    /// </summary>
    public class ExtendedFrame : Frame
    {
        public static new readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            nameof(CornerRadius),
            typeof(CornerRadius),
            typeof(ExtendedFrame),
            default(CornerRadius));

        public new CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
