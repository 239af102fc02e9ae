/*
 * Shows a list of cards, built from ListContainer's card template, with the add entry declared in
 * CardList.xaml placed as the collection's footer. Tapping a card sends the row's adapter index
 * and column position to the view model's detail command and then clears the selection.
 */
using System;
using NorneDex.Native.Application;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;
using cyrolin.Core.Controls.Editors.Container;

namespace cyrolin.Core.Controls.Elements
{
    public partial class CardList : ListContainer
    {
        public CardList()
        {
            // CardList.xaml sets its add entry as the content, in place of ListContainer's layout:
            // the list keeps its layout and the add entry goes below the cards.
            var listLayout = Content;
            // This must run after the base layout is saved, because it overwrites Content.
            InitializeComponent();
            var addCardEntry = Content;
            Content = listLayout;
            ListTemplate = new ControlTemplate(() =>
            {
                // The cast throws if the loaded template is not a CollectionView.
                var cards = (CollectionView)LoadCardListTemplate();
                cards.Footer = addCardEntry;
                return cards;
            });
        }

        private void OnCollectionViewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is CollectionView collectionView)
            {
                if (BindingContext is CardListViewModel viewModel)
                {
                    if (collectionView.SelectedItem is CardListItemViewModel cardListItemViewModel &&
                        cardListItemViewModel.Row is RowResultItem2 selectedRow)
                    {
                        // The tuple's first item is the row's adapter index and its second is the
                        // column position.
                        viewModel.ShowDetailCommand.TryExecute(new Tuple<int, Position>(selectedRow.AdapterIndex,
                            selectedRow.ColPosition));
                    }
                }
                // Clearing the selection lets the same card be tapped again. The SelectionChanged
                // this raises sees a null SelectedItem, so no command runs.
                collectionView.SelectedItem = null;
            }
        }
    }
}
