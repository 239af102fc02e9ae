/*
 * Code-behind for a ContentView whose handler, when a CollectionView resizes, forces the first
 * visible item layout to lay out again, only if two or more are visible.
 */
using FFImageLoading.Svg;
using FFImageLoading.Svg.Forms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.ViewModels;
using NorneDex.Native.Application.Constants;
using cyrolin.Core.Controls;
using Sharpnado.Shadows;
using Xamarin.Essentials;
using System.Linq;

namespace cyrolin.Core.Views.PageViews

{
    public partial class HubPage : ContentView
    {
        public HubPage()
        {
            InitializeComponent();
        }


        private void CollectionView_SizeChanged(object sender, EventArgs e)
        {
            // The `as` cast yields null for any other sender type, so such events are ignored.
            var collection = sender as CollectionView;
            if (collection != null)
            {
                var visibleItems = collection.GetVisibleItemsLayouts();
                if (visibleItems != null && visibleItems.Length > 0)
                {
                    var firstItem = visibleItems.First();
                    // With exactly one visible item, nothing is relaid.
                    if (visibleItems.Length > 1)
                    {
                        firstItem.ForceLayout();
                    }
                }
            }
        }
    }
}
