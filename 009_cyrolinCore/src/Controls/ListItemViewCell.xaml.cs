/*
 * A view cell with one bindable flag, IsHighlightActive, which is true unless set otherwise and
 * binds two-way by default.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class ListItemViewCell : ViewCell
    {
        /// <summary>
        /// Two-way by default, so a change made on the cell flows back to the bound source without
        /// the binding naming a mode.
        /// </summary>
        public static readonly BindableProperty IsHighlightActiveProperty = BindableProperty.Create(
            propertyName: "IsHighlightActive",
            returnType: typeof(bool),
        declaringType: typeof(ListItemViewCell),
        defaultValue: true,
        defaultBindingMode: BindingMode.TwoWay);

        public bool IsHighlightActive
        {
            get { return (bool)GetValue(IsHighlightActiveProperty); }
            set { SetValue(IsHighlightActiveProperty, value); }
        }
    }
}
