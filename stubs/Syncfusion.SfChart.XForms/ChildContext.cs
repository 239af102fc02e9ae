// Stands in for the way Syncfusion.SfChart.XForms' chart parts share the chart's binding context:
// axes, series, legend and their styles are not views, so the owner hands its context on to them.
using Xamarin.Forms;

namespace Syncfusion.SfChart.XForms
{
    internal static class ChildContext
    {
        /// <summary>
        /// A property-changed callback for a property that holds a chart part: the new part takes
        /// the owner's binding context.
        /// </summary>
        internal static void OnChildChanged(BindableObject owner, object oldValue, object newValue)
        {
            Inherit(owner, newValue);
        }

        internal static void Inherit(BindableObject owner, object child)
        {
            if (child is BindableObject bindableChild)
            {
                BindableObject.SetInheritedBindingContext(bindableChild, owner.BindingContext);
            }
        }
    }
}
