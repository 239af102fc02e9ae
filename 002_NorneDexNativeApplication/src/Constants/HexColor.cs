/*
 * Names colors as '#' followed by hex digits. Nearly every entry has six digits, as red, green and
 * blue pairs, while Color34 and Color35 have eight. The strings are plain constants, so any
 * parsing or validation happens wherever they are used.
 */
namespace NorneDex.Native.Application.Constants
{
    public static class HexColor
    {
        /// <summary>
        /// The three orange entries are distinct values; the numeric suffix only separates the
        /// names.
        /// </summary>
        public const string OrangeLight = "#EB8370";
        public const string OrangeLight2 = "#EC7063";
        public const string OrangeLight3 = "#FF937B";

        public const string BlueLight = "#5CBCC2";
        public const string BlueLight2 = "#21BADA";
        public const string BlueLight3 = "#55B1F2";
        public const string BlueDark = "#395D7E";
        public const string BlueDark2 = "#4B7EAA";
        public const string BlueLight4 = "#4ca1fe";

        public const string GrayLight = "#D3D6D1";
        public const string GrayLight2 = "#CFCFCF";

        public const string YellowGray = "#F8DF4F";
        public const string YellowDark = "#FFD118";

        public const string RedDark = "#FF5C58";

        public const string BlackLight = "#303845";

        public const string BrownLight = "#EDAD52";

        public const string Brown = "#CD7015";

        public const string GreenDark = "#3CC795";
        public const string GreenLight = "#8DC146";

        /// <summary>
        /// Lowercase hex digits here and elsewhere name the same color as their uppercase form.
        /// </summary>
        public const string White = "#ffffff";

        public const string Glowrange = "#f55541";

        public const string Color21 = "#f2f2f2";
        public const string Color22 = "#221f1f";
        public const string Color23 = "#333333";
        public const string Color25 = "#686b75";
        public const string Color26 = "#fefefe";
        public const string Color27 = "#484b55";
        /// <summary>
        /// Color71 (#0075C4) differs only in the green pair, and Color29 (#0075A4) only in the
        /// green and blue pairs; all three are separate constants.
        /// </summary>
        public const string Color28 = "#0070C4";
        public const string Color29 = "#0075A4";
        public const string Color30 = "#EFEFEF";
        public const string Color31 = "#46B65F";
        /// <summary>
        /// Color34 and Color35 have eight hex digits, so whatever parses them must accept that
        /// length as well as six.
        /// </summary>
        public const string Color34 = "#20808080";
        public const string Color35 = "#40A0A0A0";
        public const string Color36 = "#555C67";
        public const string Color37 = "#FCFCFB";
        public const string Color39 = "#353F4A";
        public const string Color40 = "#9B9B9B";
        public const string Color42 = "#3AD9F2";
        public const string Color43 = "#444444";
        public const string Color44 = "#9ECB6E";
        public const string Color45 = "#EDEDED";
        public const string Color46 = "#F6F6F6";
        public const string Color47 = "#AAAAAA";
        public const string Color48 = "#33383E";
        public const string Color49 = "#0CADE9";
        public const string Color50 = "#F5F6F4";
        public const string Color51 = "#2B3541";
        public const string Color52 = "#C0162E";
        public const string Color53 = "#808080";
        public const string Color54 = "#E2E2E2";
        /// <summary>
        /// Color69 holds the same value, so either name gives the same color.
        /// </summary>
        public const string Color55 = "#00CC00";
        public const string Color56 = "#CCCCCC";
        public const string Color58 = "#BFB985";
        public const string Color59 = "#B8C9D0";
        public const string Color60 = "#888888";
        public const string Color61 = "#4B7CAB";
        /// <summary>
        /// Color65 (#09679B) differs from this only by one in the red and blue pairs.
        /// </summary>
        public const string Color62 = "#08679A";
        public const string Color64 = "#9F9F9F";
        public const string Color65 = "#09679B";
        public const string Color66 = "#F5F5F5";
        public const string Color68 = "#C4C4C4";
        public const string Color69 = "#00CC00";
        public const string Color70 = "#CC0000";
        public const string Color71 = "#0075C4";
        public const string Color72 = "#B2C900";
        public const string Color73 = "#333D4D";
        public const string Color74 = "#272E3C";
        public const string Color75 = "#1E242F";
        /// <summary>
        /// Color79 (#57B16B) differs from this only in the green pair.
        /// </summary>
        public const string Color77 = "#57B26B";
        public const string Color78 = "#151A23";
        public const string Color79 = "#57B16B";
        public const string Color81 = "#384042";
        public const string Color82 = "#FF5600";
        public const string Color83 = "#DDDDDD";
    }
}
