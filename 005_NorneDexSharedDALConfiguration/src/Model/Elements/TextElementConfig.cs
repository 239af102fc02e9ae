/*
 * Describes one text part of an element, such as a caption, metric or value. The text is fixed at
 * construction, and the styling is looked up under definition keys built from a prefix.
 */
using System;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class TextElementConfig : ElementConfig
    {
        private readonly string _prefix;

        public string Text { get; }

        /// <summary>
        /// Each key is the prefix plus a suffix, lower-cased: prefix "Caption" gives
        /// captiontextcolor, captionautoshrinkfontsize, captionfontsize and so on.
        /// </summary>
        public virtual ElementColor? TextColor => Definitions[$"{_prefix}TextColor".ToLower()].ToColor();

        public bool? AutoShrinkFontSize => Definitions[$"{_prefix}AutoShrinkFontSize".ToLower()].ToBool();

        public virtual double? FontSize => Definitions[$"{_prefix}FontSize".ToLower()].ToDouble();

        public ElementFontStyle? FontStyle => Definitions[$"{_prefix}FontStyle".ToLower()].ToEnum<ElementFontStyle>();

        /// <summary>
        /// Outer alignment is FillAndExpand unless a subclass overrides it; alignment of the text
        /// inside that area comes from TextHorzAlign and TextVertAlign.
        /// </summary>
        public virtual ElementAlignment? HorzAlign => ElementAlignment.FillAndExpand;

        public virtual ElementAlignment? VertAlign => ElementAlignment.FillAndExpand;

        /// <summary>
        /// Only a definition whose string form equals "true" exactly, compared case-sensitively,
        /// turns on word wrapping; any other value gives null.
        /// </summary>
        public ElementLineBreakMode? LineBreakMode =>
            Definitions[$"{_prefix}multiline".ToLower()].ToString() == "true" ? ElementLineBreakMode.WordWrap : (ElementLineBreakMode?) null;

        public virtual ElementAlignment? TextHorzAlign =>
            Definitions[$"{_prefix}HorzAlign".ToLower()].ToEnum<HorizontalAlignment>().ToElementAlignment();

        public virtual ElementAlignment? TextVertAlign =>
            Definitions[$"{_prefix}VertAlign".ToLower()].ToEnum<VerticalAlignment>().ToElementAlignment();

        public TextElementConfig(string prefix, string text, AppExcelContentItem xml) : base(xml)
        {
            // A blank prefix would leave the keys unprefixed, so null, empty or whitespace
            // prefixes are rejected; text may be null.
            if (string.IsNullOrWhiteSpace(prefix)) throw new ArgumentNullException(nameof(prefix));

            _prefix = prefix;
            Text = text;
        }
    }
}
