using System;
using Xamarin.Forms;

namespace cyrolin.Core.Views.PageViews
{
    /// <summary>
    /// Helpers for the card grids of the page views.
    /// </summary>
    public static class CollectionViewExtensions
    {
        /// <summary>
        /// Sets the grid's column count to the number of cards ("AppCardWidth") that fit the
        /// collection's width, at least one.
        /// </summary>
        public static void CalculateSpan(this CollectionView collectionView)
        {
            if (!(collectionView.ItemsLayout is GridItemsLayout gridItemsLayout))
                return;

            var cardWidth = (double)Application.Current.Resources["AppCardWidth"];
            gridItemsLayout.Span = Math.Max(1, (int)(collectionView.Width / cardWidth));
        }
    }
}
