/*
 * Holds the card's content, colours and menu state as bindable properties with no logic of its
 * own, so every value can be bound from a template or view model. Unset strings, the command and
 * the image read as null, and the flag reads as false. Background colours default to Transparent;
 * text and menu colours default to Color.Default.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// The card of one app or hub: background image, icon, name, author and a context menu
    /// button. The platform renderer draws it from these properties.
    /// </summary>
    public class AppCardView : View
    {
        /// <summary>
        /// Each property's name comes from nameof on its CLR wrapper, which keeps the names that
        /// bindings and XAML use in step with the property names.
        /// </summary>
        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(string), typeof(AppCardView));

        public static readonly BindableProperty NameProperty =
            BindableProperty.Create(nameof(Name), typeof(string), typeof(AppCardView));

        public static readonly BindableProperty AuthorProperty =
            BindableProperty.Create(nameof(Author), typeof(string), typeof(AppCardView));

        /// <summary>
        /// Null by default. The card itself runs no command; it only holds the command for the
        /// renderer.
        /// </summary>
        public static readonly BindableProperty ContextMenuCommandProperty =
            BindableProperty.Create(nameof(ContextMenuCommand), typeof(ICommand), typeof(AppCardView));

        /// <summary>
        /// False by default. Setting it raises PropertyChanged for IsMenuVisible, as any bindable
        /// property does, and nothing in this class acts on it.
        /// </summary>
        public static readonly BindableProperty IsMenuVisibleProperty =
            BindableProperty.Create(nameof(IsMenuVisible), typeof(bool), typeof(AppCardView), false);

        /// <summary>
        /// Transparent by default, so an unset card background has no colour of its own.
        /// </summary>
        public static readonly BindableProperty CardBackgroundColorProperty =
            BindableProperty.Create(nameof(CardBackgroundColor), typeof(Color), typeof(AppCardView), Color.Transparent);

        /// <summary>
        /// Typed ImageSource, while the placeholder below is a plain string, so the two are bound
        /// from different kinds of values.
        /// </summary>
        public static readonly BindableProperty BackgroundImageSourceProperty =
            BindableProperty.Create(nameof(BackgroundImageSource), typeof(ImageSource), typeof(AppCardView));

        /// <summary>
        /// The image shown while the background image loads.
        /// </summary>
        public static readonly BindableProperty BackgroundImagePlaceholderProperty =
            BindableProperty.Create(nameof(BackgroundImagePlaceholder), typeof(string), typeof(AppCardView));

        /// <summary>
        /// The colour behind the background image while it loads.
        /// </summary>
        public static readonly BindableProperty ColorPlaceholderProperty =
            BindableProperty.Create(nameof(ColorPlaceholder), typeof(Color), typeof(AppCardView), Color.Transparent);

        /// <summary>
        /// Transparent by default, like the card background.
        /// </summary>
        public static readonly BindableProperty CaptionBackgroundColorProperty =
            BindableProperty.Create(nameof(CaptionBackgroundColor), typeof(Color), typeof(AppCardView), Color.Transparent);

        /// <summary>
        /// Color.Default is the Xamarin.Forms marker for no colour chosen (IsDefault is true).
        /// Unlike Transparent, it lets a reader tell an unset text colour from one that was set.
        /// </summary>
        public static readonly BindableProperty CardTextColorProperty =
            BindableProperty.Create(nameof(CardTextColor), typeof(Color), typeof(AppCardView), Color.Default);

        public static readonly BindableProperty CardTextColorSecondaryProperty =
            BindableProperty.Create(nameof(CardTextColorSecondary), typeof(Color), typeof(AppCardView), Color.Default);

        /// <summary>
        /// Starts at Color.Default, like the text colours.
        /// </summary>
        public static readonly BindableProperty CardMenuButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(CardMenuButtonBackgroundColor), typeof(Color), typeof(AppCardView), Color.Default);

        public static readonly BindableProperty CardMenuButtonTextColorProperty =
            BindableProperty.Create(nameof(CardMenuButtonTextColor), typeof(Color), typeof(AppCardView), Color.Default);

        public string Icon
        {
            // The getters cast the stored object. An unset string property returns null, and the
            // Color getters never see null because each Color property has a default.
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public string Name
        {
            get => (string)GetValue(NameProperty);
            set => SetValue(NameProperty, value);
        }

        public string Author
        {
            get => (string)GetValue(AuthorProperty);
            set => SetValue(AuthorProperty, value);
        }

        public ICommand ContextMenuCommand
        {
            get => (ICommand)GetValue(ContextMenuCommandProperty);
            set => SetValue(ContextMenuCommandProperty, value);
        }

        public bool IsMenuVisible
        {
            get => (bool)GetValue(IsMenuVisibleProperty);
            set => SetValue(IsMenuVisibleProperty, value);
        }

        public Color CardBackgroundColor
        {
            get => (Color)GetValue(CardBackgroundColorProperty);
            set => SetValue(CardBackgroundColorProperty, value);
        }

        public ImageSource BackgroundImageSource
        {
            get => (ImageSource)GetValue(BackgroundImageSourceProperty);
            set => SetValue(BackgroundImageSourceProperty, value);
        }

        public string BackgroundImagePlaceholder
        {
            get => (string)GetValue(BackgroundImagePlaceholderProperty);
            set => SetValue(BackgroundImagePlaceholderProperty, value);
        }

        public Color ColorPlaceholder
        {
            get => (Color)GetValue(ColorPlaceholderProperty);
            set => SetValue(ColorPlaceholderProperty, value);
        }

        public Color CaptionBackgroundColor
        {
            get => (Color)GetValue(CaptionBackgroundColorProperty);
            set => SetValue(CaptionBackgroundColorProperty, value);
        }

        public Color CardTextColor
        {
            get => (Color)GetValue(CardTextColorProperty);
            set => SetValue(CardTextColorProperty, value);
        }

        public Color CardTextColorSecondary
        {
            get => (Color)GetValue(CardTextColorSecondaryProperty);
            set => SetValue(CardTextColorSecondaryProperty, value);
        }

        public Color CardMenuButtonBackgroundColor
        {
            get => (Color)GetValue(CardMenuButtonBackgroundColorProperty);
            set => SetValue(CardMenuButtonBackgroundColorProperty, value);
        }

        public Color CardMenuButtonTextColor
        {
            get => (Color)GetValue(CardMenuButtonTextColorProperty);
            set => SetValue(CardMenuButtonTextColorProperty, value);
        }
    }
}
