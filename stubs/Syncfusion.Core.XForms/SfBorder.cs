// Stands in for Syncfusion.Core.XForms' SfBorder: a content view with a (dashed) rounded border.
// The border settings are kept; nothing is drawn.
using Xamarin.Forms;

namespace Syncfusion.XForms.Border
{
    public class SfBorder : ContentView
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SfBorder), Color.Default);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(SfBorder), 0d);

        public static readonly BindableProperty DashArrayProperty =
            BindableProperty.Create(nameof(DashArray), typeof(double[]), typeof(SfBorder), null);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// Lengths of the border's dashes and gaps, in turn; null means a solid border.
        /// </summary>
        public double[] DashArray
        {
            get => (double[])GetValue(DashArrayProperty);
            set => SetValue(DashArrayProperty, value);
        }
    }
}
