/*
 * Builds the item template for a card-style list. Each created cell is a drop-shadow container
 * around a three-column grid: a category colour strip, then a stack with a title, a cached
 * thumbnail and two info lines. Every visual property is bound by name to the item's properties.
 * Converters and styles are fetched from this control's Resources when each cell is built, so
 * those keys must exist by then.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using NorneDex.Native.Application.Models;
using NorneDex.Shared.DTO.Validation;
using cyrolin.Core.Converters;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardListView : ListView
    {
        DataTemplate LoadDataTemplate()
        {
            // The lambda runs once for each cell the list creates, not once for the template, so
            // every cell gets its own view tree and bindings.
            return new DataTemplate(() =>
            {
                // Main Container
                var DropShadow = new Layouts.DropShadowContainer { Padding = new Thickness(5) };
                var Cell = new ViewCell();
                var Layout = new Grid
                {
                   
                    ColumnSpacing = 0
                   
                };
                // The card background binds to CardColor through the colour converter. If a
                // Resources key is missing or holds a different type, the indexer or cast throws
                // when a cell is built.
                Layout.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CardColor", converter: (IValueConverter)this.Resources["ElementColorConverter"]));
               
                // Columns 0 and 2 are Auto and size to their content, and column 1 takes all
                // remaining width. A 300-wide card whose strip is 8 wide leaves 292 for the
                // content stack.
                Layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) });
                Layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                Layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) });

                // Color Category Division
                BoxView CategoryBox = new BoxView();
                CategoryBox.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: (IValueConverter)this.Resources["ElementColorConverter"]));
                CategoryBox.SetBinding(VisualElement.WidthRequestProperty, new Binding("CategoryWidth"));
              
               // No column is set here, so the strip sits in column 0. Its width comes entirely
               // from the item's CategoryWidth, so a value of 0 collapses the column.
               Layout.Children.Add(CategoryBox);

                //Main Content Container
                StackLayout StackLayout = new StackLayout()
                {
                    Spacing = 0
                };
                // The content margin comes from the item's CardPadding, turned into a Thickness by
                // the converter.
                StackLayout.SetBinding(View.MarginProperty, new Binding("CardPadding", converter: (IValueConverter)this.Resources["ElementThicknessConverter"]));
      
                // The column is attached before the stack joins the grid. Without it the stack
                // would also land in column 0, on top of the strip.
                Grid.SetColumn(StackLayout, 1);

                // Title Container
               Label Title = new Label
                {
                    Style = (Style)((ResourceDictionary)Resources)["LabelStyle"],
                    FontSize = 16,
                  
                };
                Title.SetBinding(Label.TextProperty, new Binding("Title"));
                Title.SetBinding(Label.TextColorProperty, new Binding("TitleTextColor", converter: (IValueConverter)this.Resources["ElementColorConverter"]));

               StackLayout.Children.Add(Title);
                // Main Image
                FFImageLoading.Forms.CachedImage Thumbnail = new FFImageLoading.Forms.CachedImage
                {
                    CacheDuration = TimeSpan.FromDays(30),
                    Margin = new Thickness(0,5,0,5),
                    HorizontalOptions = LayoutOptions.Start
                };
                Thumbnail.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Binding("Image"));
                // Aspect, height and visibility are each bound to separate item properties, so
                // every card can size and show its thumbnail on its own terms.
                Thumbnail.SetBinding(FFImageLoading.Forms.CachedImage.AspectProperty, new Binding("ImageFillMode", converter: (IValueConverter)this.Resources["AspectConverter"]));
                Thumbnail.SetBinding(VisualElement.HeightRequestProperty, new Binding("ImageHeight"));
                Thumbnail.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: (IValueConverter)this.Resources["NullToFalseConverter"]));
                StackLayout.Children.Add(Thumbnail);
                // Info 1
                Label Info1 = new Label
                {
                    Style = (Style)((ResourceDictionary)Resources)["LabelStyle"],
                    FontSize = 14,
                };
                Info1.SetBinding(Label.TextProperty, new Binding("Info1"));
                Info1.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)this.Resources["ElementColorConverter"]));
                // Each info label's visibility is derived from its own text through the converter,
                // so the two lines hide independently of each other.
                Info1.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: (IValueConverter)this.Resources["TextVisibilityConverter"]));
                StackLayout.Children.Add(Info1);
                //Info2
                Label Info2 = new Label
                {
                    Style = (Style)((ResourceDictionary)Resources)["LabelStyle"],
                    FontSize = 14,
                };
                Info2.SetBinding(Label.TextProperty, new Binding("Info2"));
                Info2.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: (IValueConverter)this.Resources["ElementColorConverter"]));
                Info2.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info2", converter: (IValueConverter)this.Resources["TextVisibilityConverter"]));
                StackLayout.Children.Add(Info2);

                Layout.Children.Add(StackLayout);
                // The stack is added only after all four children are in place, and the grid is
                // wrapped by the shadow container, which becomes the cell's view.
                DropShadow.Children.Add(Layout);
                Cell.View = DropShadow;
                return Cell;
            });
           
        }

      
    }
}
