/*
 * Drives one hub page: it loads the installed hub for a given id, turns the hub's definition keys
 * into colors, images, opacity and spacing for the title bar, background, header and section
 * headers, and fills the card list from the hub's installed content. Reloads come from a throttled
 * subject that is fed by installation messages. At construction the page reloads once and then
 * downloads the hub from the API; if the downloaded version differs from the loaded one, a refresh
 * asks the installer to update. Inside a reload the title bar must be set before the header, and
 * the images must be preloaded before it, because the header step reads both.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Themes;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Native.Domain.ResourceInstallation;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO;
using Xamarin.Forms;
using FFImageLoading.Forms;
using FFImageLoading;

namespace cyrolin.Core.ViewModels.Pages
{
    public class HubPageViewModel : CardPageViewModel
    {
        /// <summary>
        /// Each OnNext is a reload request. Throttle waits for 0.5 s without new requests, so a
        /// burst of installation messages ends in a single ReloadAsync.
        /// </summary>
        private readonly Subject<Unit> _reload = new Subject<Unit>();

        private readonly string _id;
        /// <summary>
        /// Set by each reload and null until the first one finishes. SetHeader, the function menu
        /// and the version-check filter all read it, and the filter lets nothing through while it
        /// is null.
        /// </summary>
        private HubPublic _hub;

        private ElementColor _titleBarBackgroundColor;
        public ElementColor TitleBarBackgroundColor { get => _titleBarBackgroundColor; set => SetProperty(ref _titleBarBackgroundColor, value); }

        private ElementColor _titleBarForegroundColor;
        public ElementColor TitleBarForegroundColor { get => _titleBarForegroundColor; set => SetProperty(ref _titleBarForegroundColor, value); }

        private double _titleBarOpacity = 1.0;
        public double TitleBarOpacity { get => _titleBarOpacity; set => SetProperty(ref _titleBarOpacity, value); }

        /// <summary>
        /// Checked after SetBackgroundAsync. An image that failed to preload has been cleared by
        /// then, so it does not count.
        /// </summary>
        private bool IsAtLeastOneOfTheImagesAvailable => !string.IsNullOrWhiteSpace(BackgroundImage) || !string.IsNullOrWhiteSpace(HeaderImage);

        private ElementColor _backgroundColor = ElementColor.White;
        public ElementColor BackgroundColor { get => _backgroundColor; set => SetProperty(ref _backgroundColor, value); }

        private string _backgroundImage;
        public string BackgroundImage { get => _backgroundImage; set => SetProperty(ref _backgroundImage, value); }

        private string _headerImage;
        public string HeaderImage { get => _headerImage; set => SetProperty(ref _headerImage, value); }

        private double _headerHeight;
        public double HeaderHeight { get => _headerHeight; set => SetProperty(ref _headerHeight, value); }

        private ElementThickness _cardPadding;
        public ElementThickness CardPadding { get => _cardPadding; set => SetProperty(ref _cardPadding, value); }

        private ElementColor _titleBarBackgroundColorSecondary;
        public ElementColor TitleBarBackgroundColorSecondary { get => _titleBarBackgroundColorSecondary; set => SetProperty(ref _titleBarBackgroundColorSecondary, value); }

        private ElementColor _titleBarForegroundColorSecondary;
        public ElementColor TitleBarForegroundColorSecondary { get => _titleBarForegroundColorSecondary; set => SetProperty(ref _titleBarForegroundColorSecondary, value); }

        private ElementColor _sectionHeaderTextColor;
        public ElementColor SectionHeaderTextColor { get => _sectionHeaderTextColor; set => SetProperty(ref _sectionHeaderTextColor, value); }

        private ElementColor _sectionHeaderBackgroundColor;
        public ElementColor SectionHeaderBackgroundColor { get => _sectionHeaderBackgroundColor; set => SetProperty(ref _sectionHeaderBackgroundColor, value); }

        private ElementColor _backgroundColorStart = ElementColor.Transparent;
        public ElementColor BackgroundColorStart { get => _backgroundColorStart; set => SetProperty(ref _backgroundColorStart, value); }

        private ElementColor _backgroundColorEnd = ElementColor.Transparent;
        public ElementColor BackgroundColorEnd { get => _backgroundColorEnd; set => SetProperty(ref _backgroundColorEnd, value); }

        private string _description;
        public string Description { get => _description; set => SetProperty(ref _description, value); }

        private string _author;
        public string Author { get => _author; set => SetProperty(ref _author, value); }

        private string _lastUpdateInfo;
        public string LastUpdateInfo { get => _lastUpdateInfo; set => SetProperty(ref _lastUpdateInfo, value); }

        private ElementThickness _titleMargin;
        public ElementThickness TitleMargin { get => _titleMargin; set => SetProperty(ref _titleMargin, value); }

        private ElementColor _descriptionTextColor;
        public ElementColor DescriptionTextColor { get => _descriptionTextColor; set => SetProperty(ref _descriptionTextColor, value); }

        private bool _shouldShowEmptyView;
        public bool ShouldShowEmptyView { get => _shouldShowEmptyView; set => SetProperty(ref _shouldShowEmptyView, value); }

        /// <summary>
        /// Both base arguments are null, so the page gets its Title only when a reload copies the
        /// hub name.
        /// </summary>
        public HubPageViewModel(string id) : base(null, null)
        {
            _id = id ?? throw new ArgumentNullException(nameof(id));

            Cards = new ResetCollection<CardViewModel>();
            CanRefresh = true;

            TitleBarBackgroundColor = HubPageTheme.DefaultTheme.TitleBarBackgroundColor;
            TitleBarForegroundColor = HubPageTheme.DefaultTheme.TitleBarForegroundColor;

            // Throttle emits on a timer scheduler. ObserveOn returns the reload to the
            // synchronization context that was current when the constructor ran.
            _reload
                .Throttle(TimeSpan.FromSeconds(0.5))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(o => ReloadAsync());

            // A change only reloads the page when it concerns this hub's id. A deletion of any
            // installation reloads it.
            ServiceLocatorCore.MessagingManager.Subscribe<InstallationChangedMessage>(this, m =>
            {
                if (m.Id == _id)
                {
                    _reload.OnNext(Unit.Default);
                }
            });

            ServiceLocatorCore.MessagingManager.Subscribe<InstallationDeletedMessage>(this, m => _reload.OnNext(Unit.Default));

            // The download is cold and runs only once subscribed. A result passes when the
            // download succeeded, a hub has been loaded and the two versions differ.
            var checkHubVersionObservable = Observable.FromAsync(DownloadHubAsync)
                .Where(x => x != null && _hub != null && !x.VersionEquals(_hub))
                .ObserveOn(SynchronizationContext.Current);

            // The version check is subscribed only after the first reload completes, so the
            // comparison is made against the hub that was just loaded. A differing server version
            // triggers RefreshAsync, which runs the installer update through RefreshOverrideAsync.
            Observable.FromAsync(ReloadAsync)
                .SubscribeOn(SynchronizationContext.Current)
                .Subscribe(u =>
                {
                    checkHubVersionObservable
                        .Subscribe(updatedHub =>
                        {
                            RefreshAsync();
                        });
                });
        }

        protected override async Task ReloadOverrideAsync()
        {
            // Every later step reads this hub or definitions built from it.
            _hub = await ServiceLocatorCore.InstallationService.GetHubInstaller(_id).GetAsync();

            Author = _hub.TeamName;
            Title = _hub.Name;
            Description = _hub.Description;

            var definitions = new Definitions(_hub.HubDefinitions);
            // A missing or unparsable headercolor falls back to the default theme. The theme is
            // then derived from whichever color was chosen, and the title bar, header and
            // description defaults come from it.
            ElementColor titleBarBackgroundColor = definitions["headercolor"].ToColor() ?? HubPageTheme.DefaultTheme.TitleBarBackgroundColor;

            HubPageTheme titleBarTheme = HubPageTheme.FromBackgroundColor(titleBarBackgroundColor);

            // The order matters. SetHeader multiplies the alpha into the color set here, and it
            // tests the images that SetBackgroundAsync preloads.
            SetTitleBar(titleBarTheme, definitions, titleBarBackgroundColor);

            await SetBackgroundAsync(definitions);

            SetHeader(titleBarTheme, definitions);

            SetSectionHeader(definitions);

            // If padding is absent, the value from the previous reload is kept.
            CardPadding = definitions["padding"].ToThickness() ?? CardPadding;

            // The installer is fetched again for its content. Each item becomes a
            // ResourceCardViewModel, and Reset replaces the whole list at once.
            ResourceCardViewModel[] cards = (await ServiceLocatorCore.InstallationService.GetHubInstaller(_id).LoadContentAsync())
                .Select(x => new ResourceCardViewModel(x.Dto, x.Type))
                .ToArray();
            Cards.Reset(cards);

            // The empty view shows exactly when the hub has no content items.
            ShouldShowEmptyView = !Cards.Any();
        }

        protected override Task RefreshOverrideAsync()
        {
            return ServiceLocatorCore.InstallationService.GetHubInstaller(_id).UpdateAsync();
        }

        /// <summary>
        /// This relies on _hub, so it needs a completed reload. The date shown prefers UpdatedAt
        /// and falls back to CreatedAt. If both are null, string.Format gets a null argument and
        /// renders it as empty text.
        /// </summary>
        protected override async Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page)
        {
            page.Title = _hub.Name;
            page.LastUpdateInfo = string.Format(Strings.DynamicDashboardLastUpdated,
                (_hub.UpdatedAt ?? _hub.CreatedAt)?.LocalDateTime.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));

            // The menu is hidden without waiting before the update starts.
            page.CheckUpdateCommand = new AsyncCommand(async () =>
            {
                ServiceLocator.NavigationService.HideMenu(false);
                await RefreshAsync();
            });

            if (await ServiceLocator.ResourceSharingService.CanShareResourceAsync(_hub))
            {
                page.Items.Add(ServiceLocator.ResourceSharingService.CreateShareMenuButton(_hub, ResourceType.Hub));
            }

            // Only one favorite action is added. It is chosen from the favorite state at the
            // moment the menu is built, so it stays fixed until the menu is prepared again.
            if (await ServiceLocatorCore.ProfileManager.IsFavoriteAsync(_id))
            {
                page.Items.Add(new DefaultFunctionActionViewModel(Strings.RemoveFromFavorites, "\ue61d", ElementColor.FromHex("#ffd118"), () =>
                {
                    ServiceLocatorCore.ProfileManager.RemoveFavoriteAsync(ReferenceUtil.CreateResourceReference(_id, ResourceType.Hub));
                }));
            }
            else
            {
                page.Items.Add(new DefaultFunctionActionViewModel(Strings.AddToFavorites, "\ue61b", ElementColor.FromHex("#ffd118"), () =>
                {
                    ServiceLocatorCore.ProfileManager.AddFavoriteAsync(ReferenceUtil.CreateResourceReference(_id, ResourceType.Hub));
                }));
            }

            // The base preparation runs after the hub-specific items have been added.
            await base.PrepareFunctionMenuAsync(page);
        }

        /// <summary>
        /// The foreground falls back to the text color of the theme derived from the chosen
        /// background.
        /// </summary>
        private void SetTitleBar(HubPageTheme hubPageTheme, Definitions definitions, ElementColor navigationBarBackgroundColor)
        {
            TitleBarBackgroundColor = navigationBarBackgroundColor;
            TitleBarForegroundColor = definitions["headercaptioncolor"].ToColor() ?? hubPageTheme.TitleBarTextColor;
        }

        /// <summary>
        /// The image URLs come straight from the definitions. Each one that is not blank is
        /// preloaded, and if that throws, the property is cleared so the view and
        /// IsAtLeastOneOfTheImagesAvailable ignore it. The gradient endpoints fall back to the
        /// default theme.
        /// </summary>
        private async Task SetBackgroundAsync(Definitions definitions)
        {
            BackgroundImage = definitions["backgroundimage"].ToString();
            HeaderImage = definitions["topareaimage"].ToString();

            if (!string.IsNullOrWhiteSpace(BackgroundImage))
            {
                try
                {
                    await ImageService.Instance.LoadUrl(BackgroundImage).PreloadAsync();
                }
                catch
                {
                    BackgroundImage = null;
                }
            }

            if (!string.IsNullOrWhiteSpace(HeaderImage))
            {
                try
                {
                    await ImageService.Instance.LoadUrl(HeaderImage).PreloadAsync();
                }
                catch
                {
                    HeaderImage = null;
                }
            }

            BackgroundColorStart = definitions["backgroundcolorstart"].ToColor() ?? HubPageTheme.DefaultTheme.BackgroundColorStart;
            BackgroundColorEnd = definitions["backgroundcolorend"].ToColor() ?? HubPageTheme.DefaultTheme.BackgroundColorEnd;
        }

        private void SetHeader(HubPageTheme titleBarTheme, Definitions definitions)
        {
            // The value is in tenths: a headeropacity of 7 gives 0.7. A missing value leaves the
            // int? null, so the division stays null and the default applies: 0.9 when an image is
            // shown, otherwise 1.
            double? headerOpacity = definitions["headeropacity"].ToInt() / 10.0;
            TitleBarOpacity = headerOpacity ?? (IsAtLeastOneOfTheImagesAvailable ? 0.9 : 1);

            // SetTitleBar has just reset the color from the definitions in this same reload, so
            // the alpha is applied to the base color each time and does not build up over repeated
            // reloads.
            TitleBarBackgroundColor = TitleBarBackgroundColor.MultiplyAlpha(TitleBarOpacity);

            var headerColorSecondary = definitions["headercolorsecondary"].ToColor();
            var headerCaptionColorSecondary = definitions["headercaptioncolorsecondary"].ToColor();
            // When images are shown, missing secondary colors are taken from the theme's overlay
            // color, and the caption color from the theme of that overlay. Without images, missing
            // secondary colors fall back to the primary title bar colors.
            if (IsAtLeastOneOfTheImagesAvailable)
            {
                if (headerColorSecondary == null)
                {
                    headerColorSecondary = titleBarTheme.HeaderOverlayColor;
                }

                if (headerCaptionColorSecondary == null)
                {
                    headerCaptionColorSecondary = HubPageTheme.FromBackgroundColor(headerColorSecondary.Value).HeaderOverlayCaptionColor;
                }
            }
            TitleBarBackgroundColorSecondary = headerColorSecondary ?? TitleBarBackgroundColor;
            TitleBarForegroundColorSecondary = headerCaptionColorSecondary ?? TitleBarForegroundColor;

            // If the secondary background equals the primary one, the title gets only a bottom
            // margin of 16. Otherwise it gets 16 at both top and bottom.
            TitleMargin = TitleBarBackgroundColorSecondary == TitleBarBackgroundColor ? new ElementThickness(0, 0, 0, 16) : new ElementThickness(0, 16, 0, 16);

            // When the hub has neither date, LastUpdateInfo keeps its earlier value.
            if ((_hub.UpdatedAt ?? _hub.CreatedAt) is DateTimeOffset updatedAt)
            {
                LastUpdateInfo = string.Format(Strings.DynamicDashboardLastUpdated, updatedAt.LocalDateTime.ToString(DateTimeFormatInfo.CurrentInfo.ShortDatePattern));
            }

            DescriptionTextColor = definitions["descriptiontextcolor"].ToColor() ?? titleBarTheme.DescriptionTextColor;
        }

        private void SetSectionHeader(Definitions definitions)
        {
            SectionHeaderBackgroundColor = definitions["sectionheaderbackgroundcolor"].ToColor() ?? HubPageTheme.DefaultTheme.SectionHeaderBackgroundColor;
            // The default text color comes from the theme derived from the final section header
            // background.
            SectionHeaderTextColor = definitions["sectionheadertextcolor"].ToColor() ?? HubPageTheme.FromBackgroundColor(SectionHeaderBackgroundColor).SectionHeaderTextColor;
        }

        /// <summary>
        /// Each call creates its own API client and disposes of it. Any exception is logged and
        /// turned into null, which the version-check filter drops.
        /// </summary>
        private async Task<HubPublic> DownloadHubAsync()
        {
            try
            {
                using (ApiClient client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    return await client.Resources[_id].GetAsync<HubPublic>();
                }
            }
            catch (Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, nameof(DownloadHubAsync), ex);
                return null;
            }
        }
    }
}
