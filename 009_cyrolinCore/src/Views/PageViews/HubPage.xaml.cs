using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Views.PageViews;
using NorneDex.Shared.Views.Forms;
using System.Threading.Tasks;

namespace cyrolin.Core.Views.PageViews
{
    ///<summary> Displays App Apps on the HubPage </summary>
    public partial class HubPage : ContentView
    {
        public HubPage()
        {
            InitializeComponent();

            // The code-built header (HubPage.Templates.cs) shows the hub's image, title, last update, author
            // message and section header, in place of the empty grid of HubPage.2.xaml's template.
            collectionView.HeaderTemplate = new DataTemplate(CreateHeaderTemplate);
            collectionView.EmptyView = PrapareEmptyContentView();
        }

        private async void CollectionView_SizeChanged(object sender, EventArgs e)
        {
            // On iOS, yielding defers the span calculation until after the current size-change
            // handler returns.
            if (Device.RuntimePlatform == Device.iOS)
                await Task.Yield();

            // Senders other than a CollectionView are ignored.
            if (!(sender is CollectionView cv))
                return;

            CollectionViewExtensions.CalculateSpan(cv);
        }
    }
}
