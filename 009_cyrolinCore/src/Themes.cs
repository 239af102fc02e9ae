using NorneDex.Shared.DAL.Configuration;

namespace cyrolin.Core
{
    /// <summary>
    /// The colour themes of the cards: the light theme over a bright caption, the dark theme over
    /// a dark one.
    /// </summary>
    public static class Themes
    {
        private static readonly ElementColor DarkTextColor = ElementColor.FromHex("#30404D");

        /// <summary>
        /// Dark texts and a dark menu button with white text.
        /// </summary>
        public static class LightCardTheme
        {
            public static ElementColor CardTextColor => DarkTextColor;

            public static ElementColor CardTextColorSecondary { get; } = ElementColor.FromHex("#8A949C");

            public static ElementColor CardMenuButtonBackgroundColor => DarkTextColor;

            public static ElementColor CardMenuButtonTextColor => ElementColor.White;
        }

        /// <summary>
        /// White texts and a white menu button with dark text.
        /// </summary>
        public static class DarkCardTheme
        {
            public static ElementColor CardTextColor => ElementColor.White;

            public static ElementColor CardTextColorSecondary { get; } = ElementColor.FromHex("#C8CDD1");

            public static ElementColor CardMenuButtonBackgroundColor => ElementColor.White;

            public static ElementColor CardMenuButtonTextColor => DarkTextColor;
        }
    }
}
