/*
 * Lets the back button clear a non-empty search query held by the bound SearchPageViewModel, and
 * recalculates the collection's span each time the collection view changes size.
 */
using System;
using Xamarin.Forms;
using cyrolin.Core.ViewModels.Pages;
using cyrolin.Core.Views.Base;

namespace cyrolin.Core.Views.PageViews
{
    public partial class SearchPage : ContentView, IBackButtonAwareView
    {
        public SearchPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only after clearing a non-empty query; with no SearchPageViewModel bound or
        /// an empty query it returns false.
        /// </summary>
        public bool OnBackButtonPressed()
        {
            var viewModel = BindingContext as SearchPageViewModel;

            if (viewModel != null && !string.IsNullOrEmpty(viewModel.SearchQuery))
            {
                viewModel.SearchQuery = null;
                return true;
            }

            return false;
        }
        
        void CollectionView_SizeChanged(object sender, EventArgs e)
        {
            // Ignores senders that are not a CollectionView.
            if (!(sender is CollectionView collectionView))
            {
                return;
            }

            collectionView.CalculateSpan();
        }
    }
}
