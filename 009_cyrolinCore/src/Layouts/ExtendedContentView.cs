/*
 * A ContentView exposing a bindable HasShadow flag, default false, for IHasShadow. Outside code
 * can set it only through HasShadowProperty, since the CLR setter is protected.
 */
using cyrolin.Core.Controls.Elements;
using Xamarin.Forms;

namespace cyrolin.Core.Layouts
{
    public class ExtendedContentView : ContentView, IHasShadow
    {
        public static readonly BindableProperty HasShadowProperty = BindableProperty.Create(
            nameof(HasShadow),
            typeof(bool),
            typeof(ExtendedContentView),
            default(bool));

        public bool HasShadow
        {
            get => (bool)GetValue(HasShadowProperty);
            protected set => SetValue(HasShadowProperty, value);
        }
    }
}
