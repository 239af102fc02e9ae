/*
 * Multiline text editor with a white background that declares its own bindable padding and
 * horizontal text alignment.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class FlatEditor : Editor
    {
        /// <summary>
        /// Default padding is 10 on all four sides.
        /// </summary>
        public static readonly BindableProperty
            PaddingProperty =
                BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(FlatEditor),
                    new Thickness(10));

        /// <summary>
        /// Reads and writes go through PaddingProperty, so bindings and styles set on it show up
        /// here.
        /// </summary>
        public new Thickness Padding
        {
            get => (Thickness) GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        /// <summary>
        /// No default value is given, so alignment starts at TextAlignment.Start, the enum's zero
        /// value.
        /// </summary>
        public static readonly BindableProperty
            HorizontalTextAlignmentProperty =
                BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment),
                    typeof(FlatEditor)); 

        public new TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment) GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }

        public FlatEditor()
        {
            BackgroundColor = Color.White;
        }
    }
}
