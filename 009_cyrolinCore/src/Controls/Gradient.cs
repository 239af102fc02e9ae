/*
 * Declares a view that holds gradient settings, two colours and a direction, as bindable
 * properties so they can be set from styles or bindings; the class itself has no drawing code.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class Gradient : View
    {
        public Color StartColor
        {
            get => (Color) GetValue(StartColorProperty);
            set => SetValue(StartColorProperty, value);
        }

        public Color EndColor
        {
            get => (Color) GetValue(EndColorProperty);
            set => SetValue(EndColorProperty, value);
        }

        public GradientDirection Direction
        {
            get => (GradientDirection) GetValue(DirectionProperty);
            set => SetValue(DirectionProperty, value);
        }

        /// <summary>
        /// Both colours default to Transparent, so a gradient with neither colour set shows
        /// nothing.
        /// </summary>
        public static readonly BindableProperty StartColorProperty =
            BindableProperty.Create(nameof(StartColor), typeof(Color), typeof(Gradient), Color.Transparent);

        public static readonly BindableProperty EndColorProperty =
            BindableProperty.Create(nameof(EndColor), typeof(Color), typeof(Gradient), Color.Transparent);

        /// <summary>
        /// With no direction set, the gradient runs Down.
        /// </summary>
        public static readonly BindableProperty DirectionProperty =
            BindableProperty.Create(nameof(Direction), typeof(GradientDirection), typeof(Gradient),
                GradientDirection.Down);
    }
}
