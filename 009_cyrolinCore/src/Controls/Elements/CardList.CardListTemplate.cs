/*
 * Builds the CollectionView that shows the cards. Four item templates built in code are stored in
 * its resources and handed to a converter, which turns the bound CardTemplate value into the item
 * template. The view takes its binding context from ListContainer, so ItemsSource, CardTemplate
 * and DisableAutoCollapseHeader are all read from that container's context.
 */
namespace cyrolin.Core.Controls.Elements
{
	using cyrolin.Core.Behaviors;
	using cyrolin.Core.Converters;
	using Xamarin.Forms;

    public partial class CardList
    {
        private object LoadCardListTemplate()
        {
            var resources = new ResourceDictionary();

            var defaultTemplate = new DataTemplate(this.CreateDefaultTemplate);
            resources.Add("DefaultTemplate", defaultTemplate);

            var heroImageTemplate = new DataTemplate(this.CreateHeroImageTemplate);
            resources.Add("HeroImageTemplate", heroImageTemplate);

            var backgroundImageTemplate = new DataTemplate(this.CreateBackgroundImageTemplate);
            resources.Add("BackgroundImageTemplate", backgroundImageTemplate);

            var simpleTemplate = new DataTemplate(this.CreateSimpleTemplate);
            resources.Add("SimpleTemplate", simpleTemplate);

            // The converter holds the same template instances that are stored under the resource
            // keys, so a template looked up by key and one chosen by the converter are the same
            // object.
            var templateConverter = new CardListTemplateConverter
            {
                DefaultTemplate = defaultTemplate,
                HeroImageTemplate = heroImageTemplate,
                BackgroundImageTemplate = backgroundImageTemplate,
                SimpleTemplate = simpleTemplate,
            };
            resources.Add("CardListTemplateConverter", templateConverter);

            var collectionView = new CollectionView
            {
                Resources = resources,
            };

            // Binding to ListContainer's BindingContext makes the relative paths below resolve
            // against the container's context and follow it when that context changes.
            collectionView.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: this.ListContainer));
            collectionView.BackgroundColor = Color.Transparent;
            collectionView.SelectionMode = SelectionMode.Single;
            // With single selection, the handler sees at most one selected item.
            collectionView.SelectionChanged += this.OnCollectionViewSelectionChanged;
            collectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("ItemsSource"));
            collectionView.SetBinding(ItemsView.ItemTemplateProperty, new Binding("CardTemplate", converter: templateConverter));

            var collapseHeaderBehavior = new CollapseHeaderBehavior();
            collapseHeaderBehavior.SetBinding(CollapseHeaderBehavior.IsDisabledProperty, new Binding("DisableAutoCollapseHeader"));
            collectionView.Behaviors.Add(collapseHeaderBehavior);

            return collectionView;
        }
    }
}
