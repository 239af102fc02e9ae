using cyrolin.Core.Views.Base;
using Xamarin.Forms;

namespace cyrolin.Core.Views.PageViews
{
    /// <summary>
    /// Passes appearing and disappearing on to views that implement <see cref="IViewLifecycle"/>;
    /// other views are left alone.
    /// </summary>
    public static class ViewLifecycleExtensions
    {
        public static void OnAppearingCustom(this View view)
        {
            (view as IViewLifecycle)?.OnAppearingCustom();
        }

        public static void OnDisappearingCustom(this View view)
        {
            (view as IViewLifecycle)?.OnDisappearingCustom();
        }
    }
}
