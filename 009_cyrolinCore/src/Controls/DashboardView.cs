/*
 * Builds in code the view for one dashboard item: a padded vertical stack whose background,
 * caption and value bind to the item's properties, with a tap behavior that plays a press
 * animation and runs TappedCommand. Converters and the label style are looked up by key, first in
 * the elements of parentValues and then in the current application's resources.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using cyrolin.Core.Animations;
using cyrolin.Core.Behaviors;

namespace cyrolin.Core.Controls
{
	public partial class DashboardView : ContentView
	{
		private sealed partial class DashboardItemTemplate
		{
			/// <summary>
			/// Elements or applications searched in array order for resources; when null, only
			/// Application.Current is consulted.
			/// </summary>
			internal object[] parentValues;

			internal object LoadDataTemplate()
			{
				StackLayout local = new StackLayout();
				local.SetValue(Layout.PaddingProperty, new Thickness(5d, 10d));
				// The same color converter key serves the background and both label text colors.
				local.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", converter: (IValueConverter)FindResource("ElementColorConverter")));

				ViewTappedBehavior tappedBehavior = new ViewTappedBehavior();
				tappedBehavior.SetValue(ViewTappedBehavior.AnimationProperty, ViewAnimation.HubItemPressed);
				tappedBehavior.SetBinding(ViewTappedBehavior.CommandProperty, new Binding("TappedCommand"));
				local.Behaviors.Add(tappedBehavior);

				Label captionLabel = new Label();
				captionLabel.SetBinding(Label.TextProperty, new Binding("Caption"));
				captionLabel.Style = (Style)FindResource("LabelStyle");
				captionLabel.SetBinding(Label.TextColorProperty, new Binding("CaptionColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
				captionLabel.FontSize = 14d;
				captionLabel.HorizontalTextAlignment = TextAlignment.Center;
				captionLabel.LineBreakMode = LineBreakMode.TailTruncation;
				local.Children.Add(captionLabel);

				Label valueLabel = new Label();
				valueLabel.SetBinding(Label.TextProperty, new Binding("Value"));
				valueLabel.Style = (Style)FindResource("LabelStyle");
				valueLabel.SetBinding(Label.TextColorProperty, new Binding("ValueColor", converter: (IValueConverter)FindResource("ElementColorConverter")));
				// The value uses a larger font (22) than the caption (14), and both truncate at
				// the tail instead of wrapping.
				valueLabel.FontSize = 22d;
				valueLabel.HorizontalTextAlignment = TextAlignment.Center;
				valueLabel.LineBreakMode = LineBreakMode.TailTruncation;
				local.Children.Add(valueLabel);

				return local;
			}

			/// <summary>
			/// Returns the first match: each entry is checked as a VisualElement, then as an
			/// Application, and other kinds are skipped.
			/// </summary>
			private object FindResource(string key)
			{
				if (parentValues != null)
				{
					foreach (object parent in parentValues)
					{
						if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out object value))
						{
							return value;
						}
						if (parent is Application application && application.Resources != null && application.Resources.TryGetValue(key, out object applicationValue))
						{
							return applicationValue;
						}
					}
				}
				if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out object currentValue))
				{
					return currentValue;
				}
				// A missing key fails while the template loads, not at render time.
				throw new KeyNotFoundException("StaticResource not found for key " + key);
			}
		}
	}
}
