using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Constants
{
    /// <summary>
    /// App-wide sizes and switches. The root page adjusts them to the device at start (screen size,
    /// tablet mode, font scale), so the values here are the phone defaults.
    /// </summary>
    public static class GlobalVars
    {
        public static bool TabletMode { get; set; }

        public static int ScreenHeight { get; set; }

        public static int ScreenWidth { get; set; }

        /// <summary>
        /// Share of the screen height taken by a page header.
        /// </summary>
        public static float HeaderHeightPercentage { get; set; } = 0.2f;

        public static double HeaderItemCaptionFontSize { get; set; } = 14;

        public static double OverlayButtonFontSize { get; set; } = 20;

        public static int BadgeButtonFontSize { get; set; } = 12;

        public static int BadgeButtonHeight { get; set; } = 20;

        public static int BadgeButtonWidth { get; set; } = 24;

        public static int FunctionButtonSize { get; set; } = 44;

        public static int FunctionButtonFontSize { get; set; } = 22;

        public static int FunctionFooterButtonHeight { get; set; } = 50;

        public static int FunctionFooterButtonWidth { get; set; } = 60;

        public static int FunctionFooterButtonFontSize { get; set; } = 22;

        public static int FormButtonCalculatorFontSize { get; set; } = 24;

        public static int FormButtonFooterTextFontSize { get; set; } = 12;

        /// <summary>
        /// Colour of function buttons where neither the page nor the app sets one.
        /// </summary>
        public static ElementColor EffectColor { get; set; } = ElementColor.FromHex("#8DC146");

        /// <summary>
        /// Length of an element's appear animation, in milliseconds.
        /// </summary>
        public static int PlayAnimationDuration { get; set; } = 250;

        /// <summary>
        /// The number of openings of an app after which adding it to the home screen is offered.
        /// </summary>
        public const int AddToHomeScreenAfterOpens = 3;
    }
}
