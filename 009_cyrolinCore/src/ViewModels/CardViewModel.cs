/*
 * Abstract base view model for a card: it holds the card's text, colours, background image, height
 * and menu flag as properties set through SetProperty, and exposes a tap command and a menu
 * command. Subclasses fill it by calling Init with a definitions string, which CardConfig parses,
 * or InitSimple with explicit values. Both derive every colour the caller leaves unset from the
 * caption colour's brightness, using the light or dark card theme. Tapping runs the overridable
 * OnTappedAsync. The menu command builds a new function page, lets the subclass fill it, then
 * shows it.
 */
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Activity;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Native.Application.ViewModels.Card;
using NorneDex.Native.Application.ViewModels.Card.Functions;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.File;
using NorneDex.Shared.DTO;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;


namespace cyrolin.Core.ViewModels
{
    /// <summary>
    /// Only does basic job
    /// </summary>
    public abstract class CardViewModel : BaseViewModel, IEquatable<CardViewModel>
    {
        #region Private fields

        private string _name;
        private string _author;
        private string _description;
        private string _icon;
        private ElementColor _backgroundColor;
        private ImageSource _backgroundImage;
        private ElementColor _captionBackgroundColor;
        private ElementColor _cardTextColor;
        private ElementColor _cardTextColorSecondary;
        private ElementColor _cardMenuButtonBackgroundColor;
        private ElementColor _cardMenuButtonTextColor;
        private bool _isMenuVisible;
        private double _height;
        #endregion

        #region Designer fields

        /// <summary>
        /// Only Init assigns Id, so a card filled through InitSimple keeps a null Id and falls back
        /// to reference equality.
        /// </summary>
        public string Id { get; private set; }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string Author
        {
            get => _author;
            set => SetProperty(ref _author, value);
        }

        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value);
        }

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public ElementColor BackgroundColor
        {
            get => _backgroundColor;
            set => SetProperty(ref _backgroundColor, value);
        }

        public ImageSource BackgroundImage
        {
            get => _backgroundImage;
            set => SetProperty(ref _backgroundImage, value);
        }

        /// <summary>
        /// Read-only and fixed: each read resolves the same placeholder name through ImageNames,
        /// whatever the card's own image is.
        /// </summary>
        public string BackgroundImagePlaceholder => ImageNames.GetImage("placeholdercard.jpg");

        public ElementColor CaptionBackgroundColor
        {
            get => _captionBackgroundColor;
            set => SetProperty(ref _captionBackgroundColor, value);
        }

        public ElementColor CardTextColor
        {
            get => _cardTextColor;
            set => SetProperty(ref _cardTextColor, value);
        }

        public ElementColor CardTextColorSecondary
        {
            get => _cardTextColorSecondary;
            set => SetProperty(ref _cardTextColorSecondary, value);
        }

        public ElementColor CardMenuButtonBackgroundColor
        {
            get => _cardMenuButtonBackgroundColor;
            set => SetProperty(ref _cardMenuButtonBackgroundColor, value);
        }

        public ElementColor CardMenuButtonTextColor
        {
            get => _cardMenuButtonTextColor;
            set => SetProperty(ref _cardMenuButtonTextColor, value);
        }

        public bool IsMenuVisible
        {
            get => _isMenuVisible;
            set => SetProperty(ref _isMenuVisible, value);
        }

        public double Height
        {
            get => _height;
            set => SetProperty(ref _height, value);
        }

        #endregion

        #region Commands

        public ICommand TappedCommand { get; private set; }

        public ICommand MenuCommand { get; private set; }

        #endregion

        protected CardViewModel()
        {
            // The setters are private, so subclasses change tap and menu behaviour by overriding
            // the virtual methods these wrap, not by swapping the commands.
            TappedCommand = new AsyncCommand(OnTappedAsync);
            MenuCommand = new AsyncCommand(ShowFunctionMenuAsync);
        }

        #region Public methods

        /// <summary>
        /// Cards are equal when their Ids match, whatever their other properties; a card with no Id
        /// equals only itself. GetHashCode uses
        /// the same Id, so both must change together.
        /// </summary>
        public bool Equals(CardViewModel other)
        {
            if (other is null) { return false; }
            return Id is null ? ReferenceEquals(this, other) : Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            // The 'as' cast turns any non-card object into null, which the typed Equals answers
            // with false.
            return Equals(obj as CardViewModel);
        }

        public override int GetHashCode()
        {
            // The identity hash matches the reference-equality branch of Equals. Because Init sets
            // Id, calling Init after a card is placed in a hash set or dictionary changes its
            // hash.
            return Id is null ? System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this) : Id.GetHashCode();
        }

        #endregion

        protected void Init(string id, byte[] version, string name, string description, string author, bool isHub, string definitionsString)
        {
            // A null id throws here, before any other property has been assigned.
            Id = id ?? throw new ArgumentNullException(nameof(id));
            Name = name;
            Description = description;
            // Hub cards get a fixed icon glyph; all other cards get no icon.
            Icon = isHub ? "\uE64E" : null;
            Author = author;

            var c = new CardConfig(definitionsString);
            // The image is resolved from the id, the configured image value and the version bytes.
            // The 'as' cast yields null if the service returns something that is not an
            // ImageSource.
            BackgroundImage = ServiceLocatorCore.ResourceFilesService.ResolveCardBackgroundImage(id, c.BackgroundImage, version) as ImageSource;
            // A missing or transparent background becomes white, so the caption fallback and
            // brightness checks below never work from a transparent colour.
            BackgroundColor = c.BackgroundColor ?? ElementColor.White;
            if (BackgroundColor == ElementColor.Transparent)
            {
                BackgroundColor = ElementColor.White;
            }

            // With no caption colour configured, the caption matches the background.
            CaptionBackgroundColor = c.CaptionBackgroundColor ?? BackgroundColor;
            // Example: with neither colour configured, the background and caption are white. White
            // counts as bright, so the light theme's text colour is used. Each configured value
            // overrides its own fallback only.
            CardTextColor = c.CardTextColor ?? (CaptionBackgroundColor.IsBright() ? Themes.LightCardTheme.CardTextColor : Themes.DarkCardTheme.CardTextColor);
            CardTextColorSecondary = c.CardTextColorSecondary ?? (CaptionBackgroundColor.IsBright() ? Themes.LightCardTheme.CardTextColorSecondary : Themes.DarkCardTheme.CardTextColorSecondary);
            CardMenuButtonBackgroundColor = c.CardMenuButtonBackgroundColor ?? (CaptionBackgroundColor.IsBright() ? Themes.LightCardTheme.CardMenuButtonBackgroundColor : Themes.DarkCardTheme.CardMenuButtonBackgroundColor);
            // This is keyed on the menu button background, not the caption, and pairs a bright
            // background with the dark theme's text colour. It therefore has to run after the line
            // above.
            CardMenuButtonTextColor = c.CardMenuButtonTextColor ?? (CardMenuButtonBackgroundColor.IsBright() ? Themes.DarkCardTheme.CardMenuButtonTextColor : Themes.LightCardTheme.CardMenuButtonTextColor);
            // Cards whose config gives no height use 335, the same as InitSimple.
            Height = c.Height ?? 335;
        }

        protected void InitSimple(string name, string backgroundImage, ElementColor? backgroundColor = null, ElementColor? captionBackgroundColor = null)
        {
            Name = name;
            // The string becomes an ImageSource through Xamarin.Forms' implicit conversion from
            // string.
            BackgroundImage = backgroundImage;
            // Unlike Init, there is no transparent check here. Id, Author, Description and Icon
            // are left untouched.
            BackgroundColor = backgroundColor ?? ElementColor.White;
            CaptionBackgroundColor = captionBackgroundColor ?? BackgroundColor;
            // Same brightness rules as Init, with no per-colour overrides.
            CardTextColor = CaptionBackgroundColor.IsBright() ? Themes.LightCardTheme.CardTextColor : Themes.DarkCardTheme.CardTextColor;
            CardTextColorSecondary = CaptionBackgroundColor.IsBright() ? Themes.LightCardTheme.CardTextColorSecondary : Themes.DarkCardTheme.CardTextColorSecondary;
            CardMenuButtonBackgroundColor = CaptionBackgroundColor.IsBright() ? Themes.LightCardTheme.CardMenuButtonBackgroundColor : Themes.DarkCardTheme.CardMenuButtonBackgroundColor;
            CardMenuButtonTextColor = CardMenuButtonBackgroundColor.IsBright() ? Themes.DarkCardTheme.CardMenuButtonTextColor : Themes.LightCardTheme.CardMenuButtonTextColor;
            Height = 335;
        }

        #region Event handlers

        /// <summary>
        /// Called, when user taps card
        /// </summary>
        protected virtual Task OnTappedAsync()
        {
            // The default does nothing; subclasses override it to react to taps.
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called to set up menu
        /// </summary>
        protected virtual Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            // The default leaves the page without items, so the menu opens with whatever
            // DefaultFunctionPageViewModel contains by itself.
            return Task.CompletedTask;
        }

        #endregion

        private async Task ShowFunctionMenuAsync()
        {
            // A new page on every opening keeps items from earlier openings from building up.
            var page = new DefaultFunctionPageViewModel();
            await PrepareFunctionMenuAsync(page);
            // The menu is shown only after preparation finishes; an exception from
            // PrepareFunctionMenuAsync stops it from being shown.
            ServiceLocator.NavigationService.ShowFunctionMenu(page);
        }
    }
}
