using NorneDex.Shared.DAL.Configuration.DefinitionsModel;

namespace NorneDex.Shared.DAL.Configuration.Model
{
    /// <summary>
    /// Configuration used by card lists (global configuration, per sheet).
    /// </summary>
    public class CardConfig
    {
        /// <summary>
        /// Card definitions object.
        /// </summary>
        public Definitions Definitions { get; }

        /// <summary>
        /// Create a new card configuration.
        /// </summary>
        /// <param name="definitions">Configuration to load.</param>
        public CardConfig(string definitions)
        {
            // Card settings read their own definitions string, separate from the app's, so the
            // same key names can differ per sheet.
            this.Definitions = new Definitions(definitions);
        }

        /// <summary>
        /// Create a new card configuration.
        /// </summary>
        public CardConfig()
            : this(null)
        { }

        /// <summary>
        /// Name of image used in background of card lists.
        /// </summary>
        public string BackgroundImage { get => Definitions["cardbackgroundimage"].ToString(); set => Definitions["cardbackgroundimage"] = value; }

        /// <summary>
        /// Background color of cards in card lists.
        /// </summary>
        public ElementColor? BackgroundColor => Definitions["cardbackgroundcolor_v2"].ToColor();

        /// <summary>
        /// Caption background color of cards in card lists.
        /// </summary>
        public ElementColor? CaptionBackgroundColor => Definitions["cardcaptionbackgroundcolor_v2"].ToColor();

        /// <summary>
        /// Card text color of cards in card lists.
        /// </summary>
        public ElementColor? CardTextColor => Definitions["cardtextcolor"].ToColor();

        /// <summary>
        /// Secondary text color for cards in card lists.
        /// </summary>
        public ElementColor? CardTextColorSecondary => Definitions["cardtextcolorsecondary"].ToColor();

        /// <summary>
        /// Background color of popup menu of cards in card lists.
        /// </summary>
        public ElementColor? CardMenuButtonBackgroundColor => Definitions["cardmenubuttonbackgroundcolor"].ToColor();

        /// <summary>
        /// Text color of popup menu of cards in card lists.
        /// </summary>
        public ElementColor? CardMenuButtonTextColor => Definitions["cardmenubuttontextcolor"].ToColor();

        /// <summary>
        /// Default height of cards in card lists.
        /// </summary>
        public int? Height => Definitions["cardheight"].ToInt();

        /// <summary>
        /// Generate string with serialized definitions.
        /// </summary>
        /// <returns></returns>
        public string SerializeDefinitions()
        {
            // Used to write the card settings back out as a string.
            return Definitions.ToString();
        }
    }
}
