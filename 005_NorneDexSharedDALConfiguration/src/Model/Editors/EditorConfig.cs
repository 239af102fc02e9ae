/*
 * Adds the value-area styling that every editor shares on top of the caption-and-metric base: text
 * color, auto-shrink, font size, horizontal alignment and font style. Each setting is read from a
 * value-prefixed definition key on every access.
 */
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class EditorConfig : ElementWithCaptionAndMetricConfig
    {
        public ElementColor? ValueTextColor => Definitions["valuetextcolor"].ToColor();

        public bool? ValueAutoShrinkFontSize => Definitions["valueautoshrinkfontsize"].ToBool();

        public double? ValueFontSize => Definitions["valuefontsize"].ToDouble();

        /// <summary>
        /// The raw setting is parsed as a HorizontalAlignment and only then mapped to
        /// ElementAlignment.
        /// </summary>
        public ElementAlignment? ValueHorizontalAlignment =>
            Definitions["valuehorzalign"].ToEnum<HorizontalAlignment>().ToElementAlignment();

        public ElementFontStyle? ValueFontStyle => Definitions["valuefontstyle"].ToEnum<ElementFontStyle>();

        public EditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
