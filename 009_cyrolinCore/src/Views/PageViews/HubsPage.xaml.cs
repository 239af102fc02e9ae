/*
 * Code-behind for a Xamarin.Forms page that forces its content through another layout after each
 * layout pass, and recomputes a CollectionView's span whenever it resizes.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

using cyrolin.Core.Controls;

namespace cyrolin.Core.Views.PageViews
{
    public partial class HubsPage
    {
        public HubsPage()
        {
            InitializeComponent();
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            // Manually force a layout pass on the content.
            ((Layout)Content).ForceLayout();
        }

        private async void CollectionView_SizeChanged(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS, CalculateSpan runs only after this handler has returned to its caller.
                await Task.Yield();
            }
            var view = sender as CollectionView;

            // Senders other than a CollectionView are ignored.
            if (view == null)
            {
                return;
            }
            view.CalculateSpan();
        }
    }
}
