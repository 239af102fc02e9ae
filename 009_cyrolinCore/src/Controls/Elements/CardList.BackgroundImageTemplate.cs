/*
 * Builds, in code, the data template for one card in the list: a bound background image beneath a
 * category color strip and up to three text lines, all inside a drop-shadow container.
 * CreateBackgroundImageTemplate passes the CardList in as the only parent of a nested
 * ItemTemplate. Every converter and style the template uses is looked up by key, first in the
 * parents' resources and then in the application's resources. These lookups run while the template
 * is built, so a missing key throws at that point rather than at bind time.
 */
using System;
using System.Collections.Generic;
using FFImageLoading.Forms;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Layouts;
using Xamarin.Forms;

namespace cyrolin.Core.Controls.Elements {
	public partial class CardList : ListContainer {
		private object CreateBackgroundImageTemplate()
		{
			// Making the CardList the only parent means its own Resources are searched before the
			// application's.
			return new TemplateScope.ItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate();
		}

		private sealed partial class TemplateScope
		{
			internal sealed partial class ItemTemplate
			{
				/// <summary>
				/// Searched in array order, and the first VisualElement or ResourceDictionary that
				/// holds the key wins.
				/// </summary>
				internal object[] parentValues;

				internal object LoadDataTemplate()
				{
					var container = new DropShadowContainer();
					container.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(5));

					var grid = new Grid();
					grid.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: FindConverter("ElementColorConverter")));
					grid.ColumnSpacing = 0;
					// The Auto column sizes to the category box's bound width, and the second star
					// column gives the rest of the width to the text.
					grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
					grid.ColumnDefinitions.Add(new ColumnDefinition());

					var imageLayout = new NoExpandLayout();
					// Spanning both columns puts the image behind the category box and text, which
					// are added later and so drawn on top of it.
					imageLayout.SetValue(Grid.ColumnSpanProperty, 2);

					var image = new CachedImage();
					image.SetBinding(CachedImage.SourceProperty, new Binding("Image"));
					image.CacheDuration = TimeSpan.FromDays(30);
					image.SetBinding(CachedImage.AspectProperty, new Binding("ImageFillMode", converter: FindConverter("AspectConverter")));
					// Visibility comes from the same Image value as the source, passed through the
					// NullToFalseConverter resource.
					image.SetBinding(VisualElement.IsVisibleProperty, new Binding("Image", converter: FindConverter("NullToFalseConverter")));
					imageLayout.Children.Add(image);
					((ICollection<View>)grid.Children).Add(imageLayout);

					var categoryBox = new BoxView();
					categoryBox.SetBinding(VisualElement.BackgroundColorProperty, new Binding("CategoryColor", converter: FindConverter("ElementColorConverter")));
					categoryBox.SetBinding(VisualElement.WidthRequestProperty, new Binding("CategoryWidth"));
					((ICollection<View>)grid.Children).Add(categoryBox);

					var textStack = new StackLayout();
					textStack.SetValue(Grid.ColumnProperty, 1);
					textStack.Spacing = 0;
					textStack.SetBinding(View.MarginProperty, new Binding("CardPadding", converter: FindConverter("ElementThicknessConverter")));

					var titleLabel = new Label();
					titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
					titleLabel.SetBinding(Label.TextColorProperty, new Binding("TitleTextColor", converter: FindConverter("ElementColorConverter")));
					titleLabel.Style = (Style)FindResource("LabelStyle");
					titleLabel.FontSize = 16;
					textStack.Children.Add(titleLabel);

					var info1Label = new Label();
					info1Label.SetBinding(Label.TextProperty, new Binding("Info1"));
					info1Label.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: FindConverter("ElementColorConverter")));
					info1Label.Style = (Style)FindResource("LabelStyle");
					info1Label.FontSize = 14;
					// Each info line's visibility comes from its own text through
					// TextVisibilityConverter, independent of the other line.
					info1Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info1", converter: FindConverter("TextVisibilityConverter")));
					textStack.Children.Add(info1Label);

					var info2Label = new Label();
					info2Label.SetBinding(Label.TextProperty, new Binding("Info2"));
					info2Label.SetBinding(Label.TextColorProperty, new Binding("InfoTextColor", converter: FindConverter("ElementColorConverter")));
					info2Label.Style = (Style)FindResource("LabelStyle");
					info2Label.FontSize = 14;
					info2Label.SetBinding(VisualElement.IsVisibleProperty, new Binding("Info2", converter: FindConverter("TextVisibilityConverter")));
					textStack.Children.Add(info2Label);

					((ICollection<View>)grid.Children).Add(textStack);
					((ICollection<View>)container.Children).Add(grid);
					return container;
				}

				private IValueConverter FindConverter(string key)
				{
					// This is a direct cast, so a resource under the key that is not an
					// IValueConverter throws InvalidCastException.
					return (IValueConverter)FindResource(key);
				}

				private object FindResource(string key)
				{
					if (parentValues != null)
					{
						foreach (var parent in parentValues)
						{
							// Elements whose Resources is null are skipped rather than failing.
							if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var elementValue))
								return elementValue;
							if (parent is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var dictionaryValue))
								return dictionaryValue;
						}
					}
					// Reached only when no parent holds the key. If there is no current
					// Application, the lookup goes straight to the exception.
					if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var applicationValue))
						return applicationValue;
					throw new KeyNotFoundException("StaticResource not found for key " + key);
				}
			}
		}
	}
}
