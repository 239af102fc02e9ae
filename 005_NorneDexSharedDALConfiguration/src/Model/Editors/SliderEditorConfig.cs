/*
 * Adds track, selection and thumb colors for sliders and narrows the unset range defaults to 0..1
 * for percent formats and 0..100 otherwise.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class SliderEditorConfig : NumberEditorConfig
    {
        public ElementColor? TrackColor => Definitions["trackcolor"].ToColor();

        public ElementColor? TrackSelectionColor => Definitions["trackselectioncolor"].ToColor();

        public ElementColor? ThumbColor => Definitions["thumbcolor"].ToColor();

        public SliderEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }

        public override double GetMinValueOrDefault() => MinValue ?? 0;

        /// <summary>
        /// When maxvalue is unset this reads IsPercentFormat, so Init must run first or the call
        /// throws.
        /// </summary>
        public override double GetMaxValueOrDefault() => MaxValue ?? (IsPercentFormat ? 1 : 100);
    }
}
