/*
 * Wraps any view in a page and passes the page's appearing and disappearing events on to that
 * view's custom hooks.
 */
using Xamarin.Forms;

namespace cyrolin.Core.Views.PageViews
{
    public partial class ContentViewContainerPage : ContentPage
    {
        public ContentViewContainerPage(View contentView)
        {
            InitializeComponent();
            // Set after InitializeComponent so the given view replaces any content the markup
            // sets.
            Content = contentView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Skipped when Content has been set to null.
            Content?.OnAppearingCustom();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            Content?.OnDisappearingCustom();
        }
    }
}
