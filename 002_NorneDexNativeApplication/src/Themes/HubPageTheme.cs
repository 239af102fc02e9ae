using NorneDex.Native.Application.Configuration;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
    /// <summary>
    /// Colours of a hub page. The texts over a colour are chosen by its brightness: dark over a
    /// bright colour, white over a dark one.
    /// </summary>
    public class HubPageTheme
    {
        private static readonly ElementColor DarkTextColor = ElementColor.FromHex("#30404D");

        /// <summary>
        /// The theme of a hub whose definitions set no colours: the app's header colours over a
        /// plain light background.
        /// </summary>
        public static HubPageTheme DefaultTheme => FromBackgroundColor(GlobalTheme.MainHeaderBackgroundColor);

        public ElementColor TitleBarBackgroundColor { get; private set; }

        public ElementColor TitleBarTextColor { get; private set; }

        public ElementColor TitleBarForegroundColor => TitleBarTextColor;

        public ElementColor BackgroundColorStart { get; private set; }

        public ElementColor BackgroundColorEnd { get; private set; }

        /// <summary>
        /// The colour of the bar laid over the hub's images.
        /// </summary>
        public ElementColor HeaderOverlayColor { get; private set; }

        /// <summary>
        /// The text colour over the given colour when it is used as the overlay.
        /// </summary>
        public ElementColor HeaderOverlayCaptionColor { get; private set; }

        public ElementColor DescriptionTextColor { get; private set; }

        public ElementColor SectionHeaderBackgroundColor { get; private set; }

        public ElementColor SectionHeaderTextColor { get; private set; }

        /// <summary>
        /// The theme for a title bar, overlay or section header of the given colour.
        /// </summary>
        public static HubPageTheme FromBackgroundColor(ElementColor backgroundColor)
        {
            var isBright = backgroundColor.IsBright();
            var textColor = isBright ? DarkTextColor : ElementColor.White;
            return new HubPageTheme
            {
                TitleBarBackgroundColor = backgroundColor,
                TitleBarTextColor = textColor,
                BackgroundColorStart = ElementColor.White,
                BackgroundColorEnd = ElementColor.FromHex("#F5F6F4"),
                HeaderOverlayColor = isBright ? ElementColor.White.MultiplyAlpha(0.8) : ElementColor.Black.MultiplyAlpha(0.5),
                HeaderOverlayCaptionColor = textColor,
                DescriptionTextColor = isBright ? ElementColor.FromHex("#60707D") : ElementColor.Silver,
                SectionHeaderBackgroundColor = ElementColor.Transparent,
                SectionHeaderTextColor = textColor,
            };
        }
    }
}
